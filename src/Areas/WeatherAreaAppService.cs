/*
 * Serves area create, read, update and delete directly against WeatherDbContext.Areas, and
 * MapToDto turns each entity into a WeatherAreaDto. UpdateAsync and GetAsync go through
 * GetAreaAsync, which turns an unknown id into EntityNotFoundException. DeleteAsync instead
 * quietly ignores an unknown id. Each write is saved at once with SaveChangesAsync.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Weather.Areas.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Weather.Areas;

public class WeatherAreaAppService : IWeatherAreaAppService, ITransientDependency
{
    private readonly WeatherDbContext _dbContext;

    public WeatherAreaAppService(WeatherDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<ListResultDto<WeatherAreaDto>> GetAllListAsync()
    {
        // Loads every area at once, ordered by Name ascending whatever the caller wants.
        var areas = await _dbContext.Areas.OrderBy(a => a.Name).ToListAsync();
        return new ListResultDto<WeatherAreaDto> { Items = areas.Select(MapToDto).ToList() };
    }

    public async Task<WeatherAreaDto> CreateAsync(CreateUpdateWeatherAreaDto input)
    {
        // The Guid is set here, so the returned DTO carries the same id that is saved.
        var area = new WeatherArea { Id = Guid.NewGuid(), Name = input.Name };
        _dbContext.Areas.Add(area);
        await _dbContext.SaveChangesAsync();
        return MapToDto(area);
    }

    public async Task<WeatherAreaDto> UpdateAsync(Guid id, CreateUpdateWeatherAreaDto input)
    {
        var area = await GetAreaAsync(id);
        // FindAsync returns an entity the context tracks, so changing Name is enough for
        // SaveChangesAsync to write the update.
        area.Name = input.Name;
        await _dbContext.SaveChangesAsync();
        return MapToDto(area);
    }

    public async Task DeleteAsync(Guid id)
    {
        // An unknown id is not an error here: the method returns without saving anything.
        var area = await _dbContext.Areas.FindAsync(id);
        if (area != null)
        {
            _dbContext.Areas.Remove(area);
            await _dbContext.SaveChangesAsync();
        }
    }

    public async Task<WeatherAreaDto> GetAsync(Guid id)
    {
        return MapToDto(await GetAreaAsync(id));
    }

    public async Task<PagedResultDto<WeatherAreaDto>> GetListAsync(PagedAndSortedResultRequestDto input)
    {
        // Counts all areas before paging, so TotalCount is the full size: 3 areas with SkipCount 1
        // and MaxResultCount 2 give TotalCount 3 and two items.
        var totalCount = await _dbContext.Areas.LongCountAsync();
        // Sorting is a Dynamic LINQ string such as "Name desc"; a blank value falls back to Name
        // ascending.
        var areas = await _dbContext.Areas
            .OrderBy(string.IsNullOrWhiteSpace(input.Sorting) ? "Name" : input.Sorting)
            .Skip(input.SkipCount)
            .Take(input.MaxResultCount)
            .ToListAsync();
        return new PagedResultDto<WeatherAreaDto> { TotalCount = totalCount, Items = areas.Select(MapToDto).ToList() };
    }

    private async Task<WeatherArea> GetAreaAsync(Guid id)
    {
        // A null from FindAsync becomes EntityNotFoundException carrying the entity type and the
        // id asked for.
        return await _dbContext.Areas.FindAsync(id) ?? throw new EntityNotFoundException(typeof(WeatherArea), id);
    }

    private static WeatherAreaDto MapToDto(WeatherArea area)
    {
        return new WeatherAreaDto { Id = area.Id, Name = area.Name };
    }
}
