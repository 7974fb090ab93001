// Stand-in for ABP's Volo.Abp.AspNetCore.Mvc package, which the registry does not serve.
using System;
using Microsoft.AspNetCore.Mvc;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpController : Controller
{
    protected Type LocalizationResource { get; set; }
}
