/*
 * Paging and sorting request for tide records; a null AreaId lists every area.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Weather.Records.Dtos;

public class WeatherTideRecordRequestDto : PagedAndSortedResultRequestDto
{
    public Guid? AreaId { get; set; }
}
