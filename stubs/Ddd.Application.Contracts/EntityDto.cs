// Stand-in for ABP's Volo.Abp.Ddd.Application.Contracts package, which the registry does not serve.
namespace Volo.Abp.Application.Dtos;

public class EntityDto<TKey>
{
    public TKey Id { get; set; }
}
