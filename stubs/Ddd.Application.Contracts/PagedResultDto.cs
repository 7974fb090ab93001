// Stand-in for ABP's Volo.Abp.Ddd.Application.Contracts package, which the registry does not serve.
namespace Volo.Abp.Application.Dtos;

public class PagedResultDto<T> : ListResultDto<T>
{
    public long TotalCount { get; set; }
}
