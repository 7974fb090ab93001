/*
 * Contract for managing areas. Callers can list every area or a sorted page of them, fetch one by
 * Guid, create, rename or delete.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Weather.Areas.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Weather.Areas;

public interface IWeatherAreaAppService : IApplicationService
{
    /// <summary>
    /// Unpaged list of every area; GetListAsync is the paged and sorted form.
    /// </summary>
    Task<ListResultDto<WeatherAreaDto>> GetAllListAsync();

    Task<WeatherAreaDto> CreateAsync(CreateUpdateWeatherAreaDto input);

    Task<WeatherAreaDto> UpdateAsync(Guid id, CreateUpdateWeatherAreaDto input);

    Task DeleteAsync(Guid id);

    Task<WeatherAreaDto> GetAsync(Guid id);

    Task<PagedResultDto<WeatherAreaDto>> GetListAsync(PagedAndSortedResultRequestDto input);
}
