// Stand-in for ABP's Volo.Abp.AspNetCore.Mvc package, which the registry does not serve.
using System.Linq;
using System.Reflection;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.AspNetCore.Mvc;

public static class AbpMvcBuilderExtensions
{
    public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
    {
        var parts = mvcBuilder.PartManager.ApplicationParts;
        if (!parts.OfType<AssemblyPart>().Any(p => p.Assembly == assembly))
        {
            parts.Add(new AssemblyPart(assembly));
        }
    }
}
