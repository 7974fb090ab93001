// Stand-in for ABP's Volo.Abp.AspNetCore.Mvc package, which the registry does not serve: adds MVC
// controllers, binds complex POST and PUT parameters from the JSON body, answers invalid input with
// 400 and an EntityNotFoundException with 404.
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc;

public class AbpAspNetCoreMvcModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var mvcBuilder = context.Services.AddControllers(options =>
        {
            options.Conventions.Add(new AbpBodyBindingConvention());
            options.Filters.Add(new AbpHttpResultFilter());
        });

        context.Services.ExecutePreConfiguredActions(mvcBuilder);
    }
}
