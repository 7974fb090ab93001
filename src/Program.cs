/*
 * Builds the web host from the module tree rooted at WeatherHttpApiHostModule and initializes it
 * on the built services. It then maps controllers and runs.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Zalvotia.Ics.Weather;

var builder = WebApplication.CreateBuilder(args);
var abpApplication = builder.Services.AddApplication<WeatherHttpApiHostModule>();
var app = builder.Build();
abpApplication.Initialize(app.Services);
app.MapControllers();
app.Run();
