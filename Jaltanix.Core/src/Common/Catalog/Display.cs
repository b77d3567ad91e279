using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Core.Features.Common.Catalog;

public sealed class Display
{
    public LocKey Name { get; init; }
    public LocKey Description { get; init; }
    public LocKey GroupName { get; init; }
    public Icon? Icon { get; init; }

    /// <summary>A matter of taste, so no state is pressed on the user.</summary>
    public bool IsSubjectivePreference { get; init; }

    /// <summary>The version that added the setting, as yy.MM.dd; null for the first ones.</summary>
    public string? AddedInVersion { get; init; }
}
