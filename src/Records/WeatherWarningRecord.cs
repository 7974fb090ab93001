/*
 * Stored warning for one area, with a title and the time span it covers.
 */
using System;

namespace Zalvotia.Ics.Weather.Records;

public class WeatherWarningRecord
{
    public Guid Id { get; set; }

    public Guid AreaId { get; set; }

    public string Title { get; set; }

    public DateTime StartTime { get; set; }

    public DateTime EndTime { get; set; }
}
