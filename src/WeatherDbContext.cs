/*
 * Entity Framework Core context holding the weather tables: areas and the now, tide and warning
 * records. The app services receive it through their constructors, and the tests resolve it from a
 * service scope.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Weather.Areas;
using Zalvotia.Ics.Weather.Records;

namespace Zalvotia.Ics.Weather;

public class WeatherDbContext : DbContext
{
    public WeatherDbContext(DbContextOptions<WeatherDbContext> options)
        : base(options)
    {
    }

    public DbSet<WeatherArea> Areas { get; set; }

    public DbSet<WeatherNowRecord> NowRecords { get; set; }

    public DbSet<WeatherTideRecord> TideRecords { get; set; }

    public DbSet<WeatherWarningRecord> WarningRecords { get; set; }
}
