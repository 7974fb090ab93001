using Zalvotia.Ics.Weather.Localization;
using Localization.Resources.AbpUi;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Weather;

/// <summary>
/// ABP initializes the listed modules first, so the contracts and MVC are configured before this
/// module.
/// </summary>
[DependsOn(
    typeof(WeatherApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule))]
public class WeatherHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Registers this assembly as an MVC application part so its controllers are
            // discovered. The check avoids adding it twice.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(WeatherHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            // Any key missing from WeatherResource falls back to the AbpUi texts.
            options.Resources
                .Get<WeatherResource>()
                .AddBaseTypes(typeof(AbpUiResource));
        });
    }
}
