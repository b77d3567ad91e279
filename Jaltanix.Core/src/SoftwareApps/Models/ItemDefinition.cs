using System.Text.Json.Serialization;
using Jaltanix.Core.Features.SoftwareApps.Enums;

namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>One app row: a catalog entry, a package search result or an installed app.</summary>
public sealed class ItemDefinition
{
    public string Id { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public string Description { get; init; } = string.Empty;
    public string GroupName { get; init; } = string.Empty;
    public string[]? AppxPackageName { get; init; }
    public string? CapabilityName { get; init; }
    public string? OptionalFeatureName { get; init; }
    public string[]? WinGetPackageId { get; init; }
    public string? MsStoreId { get; init; }
    public string? ChocoPackageId { get; init; }
    public string? RegistrySubKeyName { get; init; }
    public DetectionSource? DetectedVia { get; init; }
    public bool IsInstalled { get; init; }

    /// <summary>The removal script of its own, for apps the bloat removal cannot remove; null for the rest.</summary>
    [JsonIgnore]
    public Func<string>? RemovalScript { get; init; }

    /// <summary>The name of that script and of the task that runs it.</summary>
    public string? RemovalScriptName { get; init; }
}
