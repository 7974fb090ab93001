/*
 * Reads tide records from WeatherDbContext.TideRecords and maps them to DTOs; it has no write
 * methods. Besides fetch by id and filtered paging, GetCurrentAsync picks the record of an area
 * with the latest Time.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Weather.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Weather.Records;

public class WeatherTideRecordAppService : IWeatherTideRecordAppService, ITransientDependency
{
    private readonly WeatherDbContext _dbContext;

    public WeatherTideRecordAppService(WeatherDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<WeatherTideRecordDto> GetCurrentAsync(Guid areaId)
    {
        // The latest Time of the area wins. An area with no tide records throws
        // EntityNotFoundException carrying the area id rather than a record id, so callers get
        // not-found there too.
        var record = await _dbContext.TideRecords
            .Where(r => r.AreaId == areaId)
            .OrderByDescending(r => r.Time)
            .FirstOrDefaultAsync()
            ?? throw new EntityNotFoundException(typeof(WeatherTideRecord), areaId);
        return MapToDto(record);
    }

    public async Task<WeatherTideRecordDto> GetAsync(Guid id)
    {
        var record = await _dbContext.TideRecords.FindAsync(id)
            ?? throw new EntityNotFoundException(typeof(WeatherTideRecord), id);
        return MapToDto(record);
    }

    public async Task<PagedResultDto<WeatherTideRecordDto>> GetListAsync(WeatherTideRecordRequestDto input)
    {
        // A null AreaId matches every row, so no area filter applies.
        var query = _dbContext.TideRecords.Where(r => input.AreaId == null || r.AreaId == input.AreaId);
        var totalCount = await query.LongCountAsync();
        // The default order is newest first. Sorting "Time" turns that into oldest first, so with
        // MaxResultCount 1 only the oldest record is returned.
        var records = await query
            .OrderBy(string.IsNullOrWhiteSpace(input.Sorting) ? "Time desc" : input.Sorting)
            .Skip(input.SkipCount)
            .Take(input.MaxResultCount)
            .ToListAsync();
        return new PagedResultDto<WeatherTideRecordDto> { TotalCount = totalCount, Items = records.Select(MapToDto).ToList() };
    }

    private static WeatherTideRecordDto MapToDto(WeatherTideRecord record)
    {
        return new WeatherTideRecordDto
        {
            Id = record.Id,
            AreaId = record.AreaId,
            Time = record.Time,
            Height = record.Height
        };
    }
}
