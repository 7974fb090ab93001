/*
 * Stored weather reading for one area at one time, kept in NowRecords.
 */
using System;

namespace Zalvotia.Ics.Weather.Records;

public class WeatherNowRecord
{
    public Guid Id { get; set; }

    public Guid AreaId { get; set; }

    public DateTime Time { get; set; }

    public double Temperature { get; set; }

    public string Text { get; set; }
}
