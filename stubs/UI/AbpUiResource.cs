// Stand-in for ABP's Volo.Abp.UI package, which the registry does not serve.
namespace Localization.Resources.AbpUi;

public class AbpUiResource
{
}
