// Stand-in for ABP's Volo.Abp.Localization package, which the registry does not serve.
namespace Volo.Abp.Localization;

public class AbpLocalizationOptions
{
    public LocalizationResourceDictionary Resources { get; } = new();
}
