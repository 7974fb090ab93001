/*
 * Gives read-only HTTP access to current weather records: one record by id, or a page of records.
 * Each call is handed straight to the injected record application service.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Weather.Records.Dtos;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;


namespace Zalvotia.Ics.Weather.Records;

[RemoteService(IsEnabled = true, Name = "WeatherWeatherNowRecord")]
[Route("/api/ics/weather/records/record")]
public class WeatherNowRecordController : WeatherController, IWeatherNowRecordAppService
{
        private readonly IWeatherNowRecordAppService _service;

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
        /// The request DTO carries paging and sorting plus any filters the service applies, and the
        /// service builds the page from it.
        /// </summary>
        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<WeatherNowRecordDto>> GetListAsync(WeatherNowRecordPagedAndSortedResultRequestDto input)
        {
            return _service.GetListAsync(input);
        }

    
}
