/*
 * Drives area requests over HTTP through the Client from WeatherTestBase; the class passes its own
 * database file name to the base. The tests check create, fetch, rename and delete, then paging,
 * sorting and the full list, then validation and not-found answers.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Xunit;
using Zalvotia.Ics.Weather.Areas.Dtos;

namespace Zalvotia.Ics.Weather.Tests;

public class WeatherAreaTests : WeatherTestBase
{
    private const string Url = "/api/ics/weather/areas/area";

    public WeatherAreaTests()
        : base("areas-test.db")
    {
    }

    [Fact]
    public async Task Manages_areas()
    {
        var harbour = await CreateAsync("Harbour");
        await CreateAsync("Cape");

        var fetched = await Client.GetFromJsonAsync<WeatherAreaDto>($"{Url}/{harbour.Id}");
        Assert.Equal("Harbour", fetched.Name);

        // The second GET shows the rename was saved and not only echoed in the PUT response.
        var update = await Client.PutAsJsonAsync($"{Url}/{harbour.Id}", new { name = "Old Harbour" });
        Assert.Equal("Old Harbour", (await update.Content.ReadFromJsonAsync<WeatherAreaDto>()).Name);
        Assert.Equal("Old Harbour", (await Client.GetFromJsonAsync<WeatherAreaDto>($"{Url}/{harbour.Id}")).Name);

        (await Client.DeleteAsync($"{Url}/{harbour.Id}")).EnsureSuccessStatusCode();
        // After the delete, GET goes through GetAreaAsync and so answers 404.
        Assert.Equal(HttpStatusCode.NotFound, (await Client.GetAsync($"{Url}/{harbour.Id}")).StatusCode);
    }

    [Fact]
    public async Task Lists_areas_paged_and_sorted_and_in_full()
    {
        await CreateAsync("Cape");
        await CreateAsync("Bay");
        await CreateAsync("Delta");

        // Sorted descending, the names are Delta, Cape, Bay. Skipping one and taking two leaves
        // Cape and Bay, while TotalCount stays 3.
        var page = await Client.GetFromJsonAsync<PagedResultDto<WeatherAreaDto>>(
            $"{Url}?Sorting=Name%20desc&SkipCount=1&MaxResultCount=2");
        Assert.Equal(3, page.TotalCount);
        Assert.Equal(new[] { "Cape", "Bay" }, page.Items.Select(a => a.Name));

        // The full list is ordered by Name ascending, whatever order the areas were created in.
        var all = await Client.GetFromJsonAsync<ListResultDto<WeatherAreaDto>>($"{Url}/list");
        Assert.Equal(new[] { "Bay", "Cape", "Delta" }, all.Items.Select(a => a.Name));
    }

    [Fact]
    public async Task Refuses_an_empty_name_and_unknown_ids()
    {
        // An empty string fails [Required], so the request is answered 400.
        var empty = await Client.PostAsJsonAsync(Url, new { name = "" });
        Assert.Equal(HttpStatusCode.BadRequest, empty.StatusCode);

        var unknown = $"{Url}/{Guid.NewGuid()}";
        Assert.Equal(HttpStatusCode.NotFound, (await Client.GetAsync(unknown)).StatusCode);
        // Updating an unknown id gives 404, not a new area, because UpdateAsync looks the area up
        // through GetAreaAsync.
        Assert.Equal(HttpStatusCode.NotFound, (await Client.PutAsJsonAsync(unknown, new { name = "Bay" })).StatusCode);
    }

    private async Task<WeatherAreaDto> CreateAsync(string name)
    {
        // EnsureSuccessStatusCode fails the test on any error status, so callers can trust the id
        // that comes back.
        var response = await Client.PostAsJsonAsync(Url, new { name });
        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<WeatherAreaDto>();
    }
}
