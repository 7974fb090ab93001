/*
 * Read-only contract for tide records: fetch one by id, page them, or get the record with the
 * latest Time for an area through GetCurrentAsync.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Weather.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Weather.Records;

public interface IWeatherTideRecordAppService : IApplicationService
{
    Task<WeatherTideRecordDto> GetCurrentAsync(Guid areaId);

    Task<WeatherTideRecordDto> GetAsync(Guid id);

    Task<PagedResultDto<WeatherTideRecordDto>> GetListAsync(WeatherTideRecordRequestDto input);
}
