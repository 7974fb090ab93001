using Zalvotia.Ics.Weather.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.Weather;

/* Inherit your controllers from this class.
 */
public abstract class WeatherController : AbpController
{
    /// <summary>
    /// Derived controllers resolve localized texts from WeatherResource.
    /// </summary>
    protected WeatherController()
    {
        LocalizationResource = typeof(WeatherResource);
    }
}
