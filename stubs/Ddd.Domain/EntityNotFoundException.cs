// Stand-in for ABP's Volo.Abp.Ddd.Domain package, which the registry does not serve.
using System;

namespace Volo.Abp.Domain.Entities;

public class EntityNotFoundException : Exception
{
    public EntityNotFoundException(Type entityType, object id)
        : base($"There is no entity {entityType.Name} with id {id}.")
    {
    }
}
