/*
 * Read-only contract for now records: fetch one by id, or page them, optionally limited to one
 * area.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Weather.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Weather.Records;

public interface IWeatherNowRecordAppService : IApplicationService
{
    Task<WeatherNowRecordDto> GetAsync(Guid id);

    Task<PagedResultDto<WeatherNowRecordDto>> GetListAsync(WeatherNowRecordPagedAndSortedResultRequestDto input);
}
