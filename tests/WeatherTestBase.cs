/*
 * Runs the program in memory against a per-test SQLite file and gives tests a client for it.
 */
using System;
using System.IO;
using System.Net.Http;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Zalvotia.Ics.Weather.Tests;

/// <summary>
/// Starts the program on its own SQLite file, emptied before each test.
/// </summary>
public abstract class WeatherTestBase : IDisposable
{
    protected WeatherTestBase(string databaseFile)
    {
        // File.Delete ignores a missing file, so the first run needs no existing database.
        File.Delete(databaseFile);
        // Pooling=False lets closed connections release the file, so the next test can delete it.
        Factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder =>
            builder.UseSetting("ConnectionStrings:Default", $"Data Source={databaseFile};Pooling=False"));
        Client = Factory.CreateClient();
    }

    protected WebApplicationFactory<Program> Factory { get; }

    protected HttpClient Client { get; }

    public void Dispose()
    {
        Factory.Dispose();
    }
}
