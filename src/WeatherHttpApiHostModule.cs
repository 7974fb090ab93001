/*
 * Sets up storage for the host. The context reads the "Default" connection string from
 * configuration when it is built, and at startup the schema is created from the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Weather;

/// <summary>
/// The module that the program starts: it stores the weather module's data in SQLite.
/// </summary>
[DependsOn(typeof(WeatherHttpApiModule))]
public class WeatherHttpApiHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDbContext<WeatherDbContext>((serviceProvider, options) =>
        {
            options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("Default"));
        });
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        // A scope is needed because AddDbContext registers the context as scoped. EnsureCreated
        // creates the database and its tables from the model if the database does not exist, and
        // leaves an existing database unchanged; it applies no migrations.
        scope.ServiceProvider.GetRequiredService<WeatherDbContext>().Database.EnsureCreated();
    }
}
