using System.Text.Json.Serialization;
using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.Core.Features.Common.Models;

/// <summary>
/// A saved configuration: the chosen settings filed by side (Optimize, Customize, Autounattend)
/// and feature, and the chosen apps.
/// </summary>
public sealed class JaltanixConfigFile
{
    /// <summary>The Jaltanix version that wrote the file.</summary>
    public string? Version { get; set; }

    public DateTime? CreatedAt { get; set; }

    public string? ComputerName { get; set; }

    /// <summary>The Windows build the file was made for; null for the running one.</summary>
    public int? TargetBuild { get; set; }

    public FeatureGroupSection Optimize { get; set; } = new();
    public FeatureGroupSection Customize { get; set; } = new();
    public FeatureGroupSection Autounattend { get; set; } = new();

    public ConfigSection WindowsApps { get; set; } = new();
    public ConfigSection ExternalApps { get; set; } = new();

    /// <summary>The pictures of the desktop slideshow's album, carried in an answer file read back.</summary>
    [JsonIgnore]
    public IReadOnlyList<CarriedFile> CarriedAlbumFiles { get; set; } = [];

    /// <summary>Every feature section that holds settings, in file order, with its side and feature key.</summary>
    public IEnumerable<(string Group, string Feature, ConfigSection Section, IReadOnlyList<ConfigurationItem> Items)> SettingSections() =>
        from side in new (string Group, FeatureGroupSection Section)[] { ("Optimize", Optimize), ("Customize", Customize), ("Autounattend", Autounattend) }
        from feature in side.Section.Features
        select (side.Group, feature.Key, feature.Value, (IReadOnlyList<ConfigurationItem>)feature.Value.Items);
}

/// <summary>One side of the file: its features by key.</summary>
public sealed class FeatureGroupSection
{
    public bool IsIncluded { get; set; }
    public Dictionary<string, ConfigSection> Features { get; set; } = [];
}

public sealed class ConfigSection
{
    public bool IsIncluded { get; set; }
    public List<ConfigurationItem> Items { get; set; } = [];
}

/// <summary>
/// One setting or app in the file. A setting fills the field its choice needs: IsSelected for a
/// switch or box, SelectedIndex for a state, SelectedKey (and Text for its label) for a keyed
/// choice, Rows for a list.
/// </summary>
public sealed class ConfigurationItem
{
    public string Id { get; set; } = string.Empty;
    public string? Name { get; set; }
    public bool? IsSelected { get; set; }
    public int? SelectedIndex { get; set; }
    public string? SelectedKey { get; set; }
    public string? Text { get; set; }
    public List<Dictionary<string, string>>? Rows { get; set; }

    /// <summary>The file the choice carries along, such as a picture.</summary>
    public CarriedFileItem? File { get; set; }

    public string[]? AppxPackageName { get; set; }
    public string? CapabilityName { get; set; }
    public string? OptionalFeatureName { get; set; }
    public string? WinGetPackageId { get; set; }
}

public sealed class CarriedFileItem
{
    public string Destination { get; set; } = string.Empty;
    public string? Base64 { get; set; }
}
