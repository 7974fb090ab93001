/*
 * Request body for creating or renaming an area; Name must be non-empty.
 */
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Weather.Areas.Dtos;

public class CreateUpdateWeatherAreaDto
{
    [Required]
    public string Name { get; set; }
}
