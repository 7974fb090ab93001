/*
 * An area as returned to callers: its Guid id and name.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Weather.Areas.Dtos;

public class WeatherAreaDto : EntityDto<Guid>
{
    public string Name { get; set; }
}
