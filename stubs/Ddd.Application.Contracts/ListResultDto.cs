// Stand-in for ABP's Volo.Abp.Ddd.Application.Contracts package, which the registry does not serve.
using System.Collections.Generic;

namespace Volo.Abp.Application.Dtos;

public class ListResultDto<T>
{
    public IReadOnlyList<T> Items { get; set; }
}
