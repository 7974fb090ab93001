/*
 * Tide reading as returned to callers: area id, time and height.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Weather.Records.Dtos;

public class WeatherTideRecordDto : EntityDto<Guid>
{
    public Guid AreaId { get; set; }

    public DateTime Time { get; set; }

    public double Height { get; set; }
}
