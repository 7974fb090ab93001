/*
 * Stored tide height for one area at one time, kept in TideRecords.
 */
using System;

namespace Zalvotia.Ics.Weather.Records;

public class WeatherTideRecord
{
    public Guid Id { get; set; }

    public Guid AreaId { get; set; }

    public DateTime Time { get; set; }

    public double Height { get; set; }
}
