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
/// Implementing the app service interface keeps the signatures tied to the contract. Name sets the
/// proxy group.
/// </summary>
[RemoteService(IsEnabled = true, Name = "WeatherWeatherNowRecord")]
[Route("/api/ics/weather/records/record")]
public class WeatherNowRecordController : WeatherController, IWeatherNowRecordAppService
{
        private readonly IWeatherNowRecordAppService _service;

        /// <summary>
        /// Calls are forwarded unchanged. Validation and not-found handling come from the service
        /// and the framework.
        /// </summary>
        public WeatherNowRecordController(IWeatherNowRecordAppService service)
        {
            _service = service;
        }

    
        [HttpGet]
        [Route("{id}")]
        public virtual Task<WeatherNowRecordDto> GetAsync(Guid id)
        {
            return _service.GetAsync(id);
        }
    
    
        /// <summary>
        /// Paging and sorting are bound from the query string.
        /// </summary>
        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<WeatherNowRecordDto>> GetListAsync(WeatherNowRecordPagedAndSortedResultRequestDto input)
        {
            return _service.GetListAsync(input);
        }

    
}
