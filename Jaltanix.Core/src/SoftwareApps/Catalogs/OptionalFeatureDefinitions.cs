/*
 * Holds the optional-features catalog group; every getter call returns this same instance.
 */
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Catalogs;

/// <summary>The Windows optional features Jaltanix can turn off.</summary>
public static class OptionalFeatureDefinitions
{
    /// <summary>
    /// The generated removal script passes OptionalFeatureName to Disable-WindowsOptionalFeature.
    /// </summary>
    private static readonly ItemGroup Features = new("Optional features",
    [
        new ItemDefinition { Id = "optional-feature-recall", Name = "Recall", OptionalFeatureName = "Recall" },
    ]);

    public static ItemGroup GetWindowsOptionalFeatures() => Features;
}
