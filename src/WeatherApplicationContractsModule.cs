/*
 * Registers WeatherResource as a localization resource in AbpLocalizationOptions while the
 * module's services are configured.
 */
using Zalvotia.Ics.Weather.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Weather;

public class WeatherApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources.Add<WeatherResource>();
        });
    }
}
