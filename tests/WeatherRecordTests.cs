/*
 * Checks the three read-only record services over HTTP. Records are written straight into the
 * database through Seed, then fetched by id, paged per area, and queried for the current tide and
 * current warnings. Most tests also seed a record for OtherAreaId, so the area filters must
 * exclude it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.Weather.Records;
using Zalvotia.Ics.Weather.Records.Dtos;

namespace Zalvotia.Ics.Weather.Tests;

public class WeatherRecordTests : WeatherTestBase
{
    private const string Url = "/api/ics/weather/records";

    /// <summary>
    /// These ids are shared by every test in the class. Unknown_records_and_areas_without_records
    /// expects no tide records and no current warnings for AreaId, so each test must start without
    /// records seeded by the others.
    /// </summary>
    private static readonly Guid AreaId = Guid.NewGuid();
    private static readonly Guid OtherAreaId = Guid.NewGuid();
    /// <summary>
    /// A fixed time keeps the expected orders independent of the clock. The current-warning test
    /// uses DateTime.Now instead, because the service compares against the real clock.
    /// </summary>
    private static readonly DateTime Noon = new(2026, 12, 1, 12, 0, 0);

    public WeatherRecordTests()
        : base("records-test.db")
    {
    }

    [Fact]
    public async Task Serves_now_records()
    {
        var newest = new WeatherNowRecord { Id = Guid.NewGuid(), AreaId = AreaId, Time = Noon, Temperature = 7.5, Text = "Rain" };
        // Fields left unset keep their defaults; for these records only the ids and their order by
        // Time are checked.
        var middle = new WeatherNowRecord { Id = Guid.NewGuid(), AreaId = AreaId, Time = Noon.AddHours(-1) };
        Seed(
            newest,
            middle,
            new WeatherNowRecord { Id = Guid.NewGuid(), AreaId = AreaId, Time = Noon.AddHours(-2) },
            new WeatherNowRecord { Id = Guid.NewGuid(), AreaId = OtherAreaId, Time = Noon.AddHours(1) });

        var fetched = await Client.GetFromJsonAsync<WeatherNowRecordDto>($"{Url}/record/{newest.Id}");
        Assert.Equal((AreaId, Noon, 7.5, "Rain"), (fetched.AreaId, fetched.Time, fetched.Temperature, fetched.Text));

        // The AreaId readings are at 12, 11 and 10, sorted newest first, and MaxResultCount 2
        // keeps 12 and 11. The OtherAreaId reading at 13 is filtered out, so TotalCount is 3.
        var page = await Client.GetFromJsonAsync<PagedResultDto<WeatherNowRecordDto>>($"{Url}/record?AreaId={AreaId}&MaxResultCount=2");
        Assert.Equal(3, page.TotalCount);
        Assert.Equal(new[] { newest.Id, middle.Id }, page.Items.Select(r => r.Id));
    }

    [Fact]
    public async Task Serves_tide_records()
    {
        var newest = new WeatherTideRecord { Id = Guid.NewGuid(), AreaId = AreaId, Time = Noon, Height = 1.8 };
        var oldest = new WeatherTideRecord { Id = Guid.NewGuid(), AreaId = AreaId, Time = Noon.AddHours(-2) };
        Seed(
            newest,
            new WeatherTideRecord { Id = Guid.NewGuid(), AreaId = AreaId, Time = Noon.AddHours(-1) },
            oldest,
            new WeatherTideRecord { Id = Guid.NewGuid(), AreaId = OtherAreaId, Time = Noon.AddHours(1) });

        var fetched = await Client.GetFromJsonAsync<WeatherTideRecordDto>($"{Url}/tide-record/{newest.Id}");
        Assert.Equal((AreaId, Noon, 1.8), (fetched.AreaId, fetched.Time, fetched.Height));

        // Sorting=Time overrides the newest-first default, so the only item on the page is the
        // 10:00 record.
        var page = await Client.GetFromJsonAsync<PagedResultDto<WeatherTideRecordDto>>(
            $"{Url}/tide-record?AreaId={AreaId}&Sorting=Time&MaxResultCount=1");
        Assert.Equal(3, page.TotalCount);
        Assert.Equal(oldest.Id, Assert.Single(page.Items).Id);
    }

    [Fact]
    public async Task Serves_warning_records()
    {
        var newest = new WeatherWarningRecord { Id = Guid.NewGuid(), AreaId = AreaId, Title = "Gale", StartTime = Noon, EndTime = Noon.AddHours(6) };
        var middle = new WeatherWarningRecord { Id = Guid.NewGuid(), AreaId = AreaId, StartTime = Noon.AddHours(-1) };
        var oldest = new WeatherWarningRecord { Id = Guid.NewGuid(), AreaId = AreaId, StartTime = Noon.AddHours(-2) };
        Seed(
            newest,
            middle,
            oldest,
            new WeatherWarningRecord { Id = Guid.NewGuid(), AreaId = OtherAreaId, StartTime = Noon.AddHours(1) });

        var fetched = await Client.GetFromJsonAsync<WeatherWarningRecordDto>($"{Url}/warning-record/{newest.Id}");
        Assert.Equal((AreaId, "Gale", Noon, Noon.AddHours(6)), (fetched.AreaId, fetched.Title, fetched.StartTime, fetched.EndTime));

        // The default order is StartTime newest first (12, 11, 10). Skipping one leaves 11 and 10,
        // fewer than MaxResultCount 5.
        var page = await Client.GetFromJsonAsync<PagedResultDto<WeatherWarningRecordDto>>(
            $"{Url}/warning-record?AreaId={AreaId}&SkipCount=1&MaxResultCount=5");
        Assert.Equal(3, page.TotalCount);
        Assert.Equal(new[] { middle.Id, oldest.Id }, page.Items.Select(r => r.Id));
    }

    [Fact]
    public async Task Current_tide_is_the_newest_of_the_area()
    {
        var newest = new WeatherTideRecord { Id = Guid.NewGuid(), AreaId = AreaId, Time = Noon };
        Seed(
            new WeatherTideRecord { Id = Guid.NewGuid(), AreaId = AreaId, Time = Noon.AddHours(-1) },
            newest,
            new WeatherTideRecord { Id = Guid.NewGuid(), AreaId = OtherAreaId, Time = Noon.AddHours(1) });

        // The OtherAreaId record at 13:00 is later but belongs to another area, so the noon record
        // is returned.
        var current = await Client.GetFromJsonAsync<WeatherTideRecordDto>($"{Url}/tide-record/current/{AreaId}");
        Assert.Equal(newest.Id, current.Id);
    }

    [Fact]
    public async Task Current_warnings_are_the_active_ones_of_the_area()
    {
        // The windows are set around the real clock because GetCurrentAsync reads DateTime.Now
        // itself. Margins of a minute or more keep the result stable while the request runs.
        var now = DateTime.Now;
        var earlier = new WeatherWarningRecord { Id = Guid.NewGuid(), AreaId = AreaId, StartTime = now.AddHours(-2), EndTime = now.AddHours(1) };
        var later = new WeatherWarningRecord { Id = Guid.NewGuid(), AreaId = AreaId, StartTime = now.AddHours(-1), EndTime = now.AddHours(2) };
        // The last three seeds must be excluded: one ended a minute ago, one starts in a minute,
        // and one belongs to the other area.
        Seed(
            earlier,
            later,
            new WeatherWarningRecord { Id = Guid.NewGuid(), AreaId = AreaId, StartTime = now.AddHours(-3), EndTime = now.AddMinutes(-1) },
            new WeatherWarningRecord { Id = Guid.NewGuid(), AreaId = AreaId, StartTime = now.AddMinutes(1), EndTime = now.AddHours(3) },
            new WeatherWarningRecord { Id = Guid.NewGuid(), AreaId = OtherAreaId, StartTime = now.AddHours(-1), EndTime = now.AddHours(1) });

        var current = await Client.GetFromJsonAsync<List<WeatherWarningRecordDto>>($"{Url}/warning-record/current/{AreaId}");
        // Both active warnings come back, latest start first: later started an hour ago, earlier
        // two hours ago.
        Assert.Equal(new[] { later.Id, earlier.Id }, current.Select(r => r.Id));
    }

    [Fact]
    public async Task Unknown_records_and_areas_without_records()
    {
        foreach (var route in new[] { "record", "tide-record", "warning-record" })
        {
            Assert.Equal(HttpStatusCode.NotFound, (await Client.GetAsync($"{Url}/{route}/{Guid.NewGuid()}")).StatusCode);
        }

        // An area without tide records gives 404 from the current-tide route, while the
        // current-warning route gives an empty list instead.
        Assert.Equal(HttpStatusCode.NotFound, (await Client.GetAsync($"{Url}/tide-record/current/{AreaId}")).StatusCode);
        Assert.Empty(await Client.GetFromJsonAsync<List<WeatherWarningRecordDto>>($"{Url}/warning-record/current/{AreaId}"));
    }

    /// <summary>
    /// Writes entities straight into the database in a fresh scope, bypassing the services. The
    /// context is disposed with the scope once the changes are saved.
    /// </summary>
    private void Seed(params object[] records)
    {
        using var scope = Factory.Services.CreateScope();
        var dbContext = scope.ServiceProvider.GetRequiredService<WeatherDbContext>();
        // AddRange puts each entity in its set by its runtime type, so records of different kinds
        // can be mixed in one call.
        dbContext.AddRange(records);
        dbContext.SaveChanges();
    }
}
