using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Weather.Records.Dtos;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;


namespace Zalvotia.Ics.Weather.Records;

/// <summary>
/// The route prefix and Name must stay stable, because clients call these URLs.
/// </summary>
[RemoteService(IsEnabled = true, Name = "WeatherWeatherTideRecord")]
[Route("/api/ics/weather/records/tide-record")]
public class WeatherTideRecordController : WeatherController, IWeatherTideRecordAppService
{
        private readonly IWeatherTideRecordAppService _service;

        public WeatherTideRecordController(IWeatherTideRecordAppService service)
        {
            _service = service;
        }


        /// <summary>
        /// The two-segment "current/{areaId}" route cannot clash with "{id}". This returns one
        /// record for the area.
        /// </summary>
        [HttpGet]
        [Route("current/{areaId}")]
        public virtual Task<WeatherTideRecordDto> GetCurrentAsync(Guid areaId)
        {
            return _service.GetCurrentAsync(areaId);
        }

    
        [HttpGet]
        [Route("{id}")]
        public virtual Task<WeatherTideRecordDto> GetAsync(Guid id)
        {
            return _service.GetAsync(id);
        }
    
    
        /// <summary>
        /// The filter DTO comes from the query string. Paging rules belong to the service.
        /// </summary>
        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<WeatherTideRecordDto>> GetListAsync(WeatherTideRecordRequestDto input)
        {
            return _service.GetListAsync(input);
        }

    
}
