/*
 * Weather reading as returned to callers: area id, time, temperature and text.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Weather.Records.Dtos;

public class WeatherNowRecordDto : EntityDto<Guid>
{
    public Guid AreaId { get; set; }

    public DateTime Time { get; set; }

    public double Temperature { get; set; }

    public string Text { get; set; }
}
