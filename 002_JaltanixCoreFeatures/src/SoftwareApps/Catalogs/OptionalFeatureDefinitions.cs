using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Catalogs;

/// <summary>The Windows optional features Jaltanix can turn off.</summary>
public static class OptionalFeatureDefinitions
{
    private static readonly ItemGroup Features = new("Optional features", []);

    public static ItemGroup GetWindowsOptionalFeatures() => Features;
}
