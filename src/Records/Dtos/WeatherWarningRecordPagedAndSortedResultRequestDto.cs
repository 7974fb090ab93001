/*
 * Paging and sorting request for warnings; a null AreaId lists the warnings of every area.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Weather.Records.Dtos;

public class WeatherWarningRecordPagedAndSortedResultRequestDto : PagedAndSortedResultRequestDto
{
    public Guid? AreaId { get; set; }
}
