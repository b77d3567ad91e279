using Microsoft.Win32;
using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>
/// The older flat setting shape the privacy catalog is still written in. In the catalog it stands
/// as a toggle: on is the Windows default, off writes the registry values listed in Off.
/// </summary>
public sealed record SimpleSetting(
    string Id, string DisplayName, string Description, string FeatureId, string GroupName,
    string[] DetectionSettingIds, string[] Tags, bool ManualDetectionOverride = false)
{
    public IReadOnlyList<OffValue> Off { get; init; } = [];

    /// <summary>
    /// The text is read under the keys the program names a setting's text by; en.json holds the
    /// file's English text under them (the generated LocKey classes do not know these ids).
    /// </summary>
    public static implicit operator Setting(SimpleSetting setting) => new()
    {
        Id = setting.Id,
        Display = new Display
        {
            Name = LocKey.Unchecked($"Setting_{setting.Id}_Name"),
            Description = LocKey.Unchecked($"Setting_{setting.Id}_Description"),
            GroupName = LocKey.Unchecked($"SettingGroup_{setting.GroupName.Replace(' ', '_')}"),
        },
        Targets = [.. setting.Off.Select(value => new RegTarget(value.Name, [value.Path], value.Name, RegistryValueKind.DWord))],
        States =
        [
            new()
            {
                Label = LocKey.Common.Enabled, Roles = [StateRole.WindowsDefault], IsFallback = true,
                Set = setting.Off.ToDictionary(value => value.Name, value => value.On is { } on ? StateValue.Of(on) : StateValue.Absent),
            },
            new()
            {
                Label = LocKey.Common.Disabled, Roles = [StateRole.Recommended],
                Set = setting.Off.ToDictionary(value => value.Name, value => StateValue.Of(value.Off)),
            },
        ],
    };
}

/// <summary>A DWORD value that turns a setting off; On is what it holds while on, null when Windows leaves it absent.</summary>
public sealed record OffValue(string Path, string Name, int Off, int? On = null);
