/*
 * Exposes weather areas over HTTP with create, read, update, delete and list endpoints under one
 * base route. Each action passes its arguments unchanged to the injected area application service
 * and returns that service's task, so validation, storage and mapping happen there.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Weather.Areas.Dtos;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;


namespace Zalvotia.Ics.Weather.Areas;

/// <summary>
/// The remote service name labels this endpoint group, and every action's own route is appended to
/// the route prefix below.
/// </summary>
[RemoteService(IsEnabled = true, Name = "WeatherWeatherArea")]
[Route("/api/ics/weather/areas/area")]
public class WeatherAreaController : WeatherController, IWeatherAreaAppService
{
        private readonly IWeatherAreaAppService _service;

        public WeatherAreaController(IWeatherAreaAppService service)
        {
            _service = service;
        }

        /// <summary>
        /// A literal segment outranks a parameter in routing, so a GET of .../area/list reaches
        /// this action and not GetAsync with an id of "list".
        /// </summary>
        [HttpGet]
        [Route("list")]
        public virtual Task<ListResultDto<WeatherAreaDto>> GetAllListAsync()
        {
            return _service.GetAllListAsync();
        }
    
        [HttpPost]
        [Route("")]
        public virtual Task<WeatherAreaDto> CreateAsync(CreateUpdateWeatherAreaDto input)
        {
            return _service.CreateAsync(input);
        }

    
        [HttpPut]
        [Route("{id}")]
        public virtual Task<WeatherAreaDto> UpdateAsync(Guid id, CreateUpdateWeatherAreaDto input)
        {
            return _service.UpdateAsync(id, input);
        }

    
        [HttpDelete]
        [Route("{id}")]
        public virtual Task DeleteAsync(Guid id)
        {
            return _service.DeleteAsync(id);
        }


        [HttpGet]
        [Route("{id}")]
        public virtual Task<WeatherAreaDto> GetAsync(Guid id)
        {
            return _service.GetAsync(id);
        }
    
    
        [HttpGet]
        [Route("")]
        public virtual Task<PagedResultDto<WeatherAreaDto>> GetListAsync(PagedAndSortedResultRequestDto input)
        {
            return _service.GetListAsync(input);
        }

    
}
