/*
 * Stored area entity, kept in the Areas set of WeatherDbContext.
 */
using System;

namespace Zalvotia.Ics.Weather.Areas;

public class WeatherArea
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
