/*
 * Read-only contract for warnings: fetch one by id, page them, or list the warnings of an area
 * that are in force now. That list may be empty.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zalvotia.Ics.Weather.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Weather.Records;

public interface IWeatherWarningRecordAppService : IApplicationService
{
    Task<List<WeatherWarningRecordDto>> GetCurrentAsync(Guid areaId);

    Task<WeatherWarningRecordDto> GetAsync(Guid id);

    Task<PagedResultDto<WeatherWarningRecordDto>> GetListAsync(WeatherWarningRecordPagedAndSortedResultRequestDto input);
}
