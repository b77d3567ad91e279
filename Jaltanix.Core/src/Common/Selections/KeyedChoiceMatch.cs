using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Core.Features.Common.Selections;

/// <summary>
/// One matching rule for keyed choices. The provider's same-option rule admits a
/// saved choice by its label and key. When that rule does not match, the file
/// contents decide: the carried file content is compared with the live file.
/// </summary>
public static class KeyedChoiceMatch
{
    public static async Task<bool> IsSameAsync(IOptionProviderRegistry options, IFileStore files,
        Setting setting, ChoiceValue.Keyed saved, ChoiceValue.Keyed live, string? carriedBase64)
    {
        var same = options.For(setting.Options.Source)
            .SameOption(setting, new DynamicOption(saved.Label, saved.Key), new DynamicOption(live.Label, live.Key));
        // The file comparison runs only when the provider's rule says no and content was carried;
        // a null or empty Base64 leaves the provider's answer standing.
        if (!same && carriedBase64 is { Length: > 0 })
            same = await files.IsSameFileAsync(live.Key, carriedBase64).ConfigureAwait(false);
        return same;
    }
}
