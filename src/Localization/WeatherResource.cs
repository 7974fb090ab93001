/*
 * Empty type that serves as the key of the module's localization resource.
 */
namespace Zalvotia.Ics.Weather.Localization;

public class WeatherResource
{
}
