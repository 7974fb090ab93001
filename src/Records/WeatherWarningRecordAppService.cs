/*
 * Reads warnings from WeatherDbContext.WarningRecords and maps them to DTOs; it has no write
 * methods. GetCurrentAsync lists the warnings of an area that are in force at the current local
 * time. GetAsync fetches one by id, and GetListAsync pages warnings with an optional area filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Weather.Records.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Weather.Records;

public class WeatherWarningRecordAppService : IWeatherWarningRecordAppService, ITransientDependency
{
    private readonly WeatherDbContext _dbContext;

    public WeatherWarningRecordAppService(WeatherDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<List<WeatherWarningRecordDto>> GetCurrentAsync(Guid areaId)
    {
        // DateTime.Now is local time and is compared directly with the stored StartTime and
        // EndTime, so those must be stored in the same local time.
        var now = DateTime.Now;
        // Start is inclusive and end exclusive: a warning from 10:00 to 12:00 is current at 10:00
        // and at 11:59 but not at 12:00. Results come latest start first, and an area with no
        // active warnings gives an empty list, not not-found.
        var records = await _dbContext.WarningRecords
            .Where(r => r.AreaId == areaId && r.StartTime <= now && now < r.EndTime)
            .OrderByDescending(r => r.StartTime)
            .ToListAsync();
        return records.Select(MapToDto).ToList();
    }

    public async Task<WeatherWarningRecordDto> GetAsync(Guid id)
    {
        var record = await _dbContext.WarningRecords.FindAsync(id)
            ?? throw new EntityNotFoundException(typeof(WeatherWarningRecord), id);
        return MapToDto(record);
    }

    public async Task<PagedResultDto<WeatherWarningRecordDto>> GetListAsync(WeatherWarningRecordPagedAndSortedResultRequestDto input)
    {
        // A null AreaId matches every area.
        var query = _dbContext.WarningRecords.Where(r => input.AreaId == null || r.AreaId == input.AreaId);
        var totalCount = await query.LongCountAsync();
        // The default order is StartTime, newest first. With starts at 12, 11 and 10 and SkipCount
        // 1, the page holds 11 and 10.
        var records = await query
            .OrderBy(string.IsNullOrWhiteSpace(input.Sorting) ? "StartTime desc" : input.Sorting)
            .Skip(input.SkipCount)
            .Take(input.MaxResultCount)
            .ToListAsync();
        return new PagedResultDto<WeatherWarningRecordDto> { TotalCount = totalCount, Items = records.Select(MapToDto).ToList() };
    }

    private static WeatherWarningRecordDto MapToDto(WeatherWarningRecord record)
    {
        return new WeatherWarningRecordDto
        {
            Id = record.Id,
            AreaId = record.AreaId,
            Title = record.Title,
            StartTime = record.StartTime,
            EndTime = record.EndTime
        };
    }
}
