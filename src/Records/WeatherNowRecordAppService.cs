/*
 * Reads now records from WeatherDbContext.NowRecords and maps them to DTOs; it has no write
 * methods. GetAsync throws EntityNotFoundException for an unknown id. GetListAsync filters by an
 * optional area, counts the matches, then sorts and pages them.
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

public class WeatherNowRecordAppService : IWeatherNowRecordAppService, ITransientDependency
{
    private readonly WeatherDbContext _dbContext;

    public WeatherNowRecordAppService(WeatherDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<WeatherNowRecordDto> GetAsync(Guid id)
    {
        var record = await _dbContext.NowRecords.FindAsync(id)
            ?? throw new EntityNotFoundException(typeof(WeatherNowRecord), id);
        return MapToDto(record);
    }

    public async Task<PagedResultDto<WeatherNowRecordDto>> GetListAsync(WeatherNowRecordPagedAndSortedResultRequestDto input)
    {
        // A null AreaId makes the condition true for every row, so no area filter applies.
        var query = _dbContext.NowRecords.Where(r => input.AreaId == null || r.AreaId == input.AreaId);
        // Counted after filtering but before paging, so TotalCount is the full number of matches
        // for the area.
        var totalCount = await query.LongCountAsync();
        // A blank Sorting means newest first. Readings at 10, 11 and 12 o'clock with
        // MaxResultCount 2 give 12 then 11.
        var records = await query
            .OrderBy(string.IsNullOrWhiteSpace(input.Sorting) ? "Time desc" : input.Sorting)
            .Skip(input.SkipCount)
            .Take(input.MaxResultCount)
            .ToListAsync();
        return new PagedResultDto<WeatherNowRecordDto> { TotalCount = totalCount, Items = records.Select(MapToDto).ToList() };
    }

    private static WeatherNowRecordDto MapToDto(WeatherNowRecord record)
    {
        return new WeatherNowRecordDto
        {
            Id = record.Id,
            AreaId = record.AreaId,
            Time = record.Time,
            Temperature = record.Temperature,
            Text = record.Text
        };
    }
}
