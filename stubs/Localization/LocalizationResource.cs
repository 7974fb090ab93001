// Stand-in for ABP's Volo.Abp.Localization package, which the registry does not serve.
using System;
using System.Collections.Generic;

namespace Volo.Abp.Localization;

public class LocalizationResource
{
    public List<Type> BaseResourceTypes { get; } = new();

    public LocalizationResource AddBaseTypes(params Type[] types)
    {
        BaseResourceTypes.AddRange(types);
        return this;
    }
}
