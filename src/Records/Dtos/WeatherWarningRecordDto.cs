/*
 * Warning as returned to callers; it counts as current from StartTime up to, but not including,
 * EndTime.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Weather.Records.Dtos;

public class WeatherWarningRecordDto : EntityDto<Guid>
{
    public Guid AreaId { get; set; }

    public string Title { get; set; }

    public DateTime StartTime { get; set; }

    public DateTime EndTime { get; set; }
}
