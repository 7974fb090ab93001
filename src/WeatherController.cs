using Zalvotia.Ics.Weather.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.Weather;

/* Inherit your controllers from this class.
 */
public abstract class WeatherController : AbpController
{
    /// <summary>
    /// Sets the resource that the inherited localizer uses, so derived controllers look up texts in
    /// WeatherResource.
    /// </summary>
    protected WeatherController()
    {
        LocalizationResource = typeof(WeatherResource);
    }
}
