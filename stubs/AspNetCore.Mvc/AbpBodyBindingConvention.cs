// Stand-in for ABP's Volo.Abp.AspNetCore.Mvc package, which the registry does not serve: a complex
// parameter of a POST or PUT action without a binding attribute is bound from the request body.
using System.ComponentModel;
using System.Linq;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Routing;

namespace Volo.Abp.AspNetCore.Mvc;

public class AbpBodyBindingConvention : IActionModelConvention
{
    public void Apply(ActionModel action)
    {
        var httpMethods = action.Attributes.OfType<IActionHttpMethodProvider>().SelectMany(a => a.HttpMethods);
        if (!httpMethods.Any(m => m is "POST" or "PUT"))
        {
            return;
        }

        foreach (var parameter in action.Parameters)
        {
            var isSimple = TypeDescriptor.GetConverter(parameter.ParameterType).CanConvertFrom(typeof(string));
            if (!isSimple && parameter.BindingInfo?.BindingSource == null)
            {
                parameter.BindingInfo ??= new BindingInfo();
                parameter.BindingInfo.BindingSource = BindingSource.Body;
            }
        }
    }
}
