/*
 * Gives read-only HTTP access to weather warning records through by-id, paged and per-area current
 * lookups. Every call is forwarded to the injected warning application service.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Weather.Records.Dtos;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;


namespace Zalvotia.Ics.Weather.Records;

[RemoteService(IsEnabled = true, Name = "WeatherWeatherWarningRecord")]
[Route("/api/ics/weather/records/warning-record")]
public class WeatherWarningRecordController : WeatherController, IWeatherWarningRecordAppService
{
        private readonly IWeatherWarningRecordAppService _service;

        public WeatherWarningRecordController(IWeatherWarningRecordAppService service)
        {
            _service = service;
        }


        /// <summary>
        /// Unlike the tide lookup, this returns a list, so the response holds zero or more warnings
        /// for the area, as the service selects them.
        /// </summary>
        [HttpGet]
        [Route("current/{areaId}")]
        public virtual Task<List<WeatherWarningRecordDto>> GetCurrentAsync(Guid areaId)
        {
            return _service.GetCurrentAsync(areaId);
        }

    
        [HttpGet]
        [Route("{id}")]
        public virtual Task<WeatherWarningRecordDto> GetAsync(Guid id)
        {
            return _service.GetAsync(id);
        }
    
    
        /// <summary>
        /// The service applies the paging, sorting and any filters that come in the request DTO.
        /// </summary>
        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<WeatherWarningRecordDto>> GetListAsync(WeatherWarningRecordPagedAndSortedResultRequestDto input)
        {
            return _service.GetListAsync(input);
        }

    
}
