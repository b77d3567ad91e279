using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.Core.Features.WimUtil.Models;

/// <summary>What to build into the install image of a working directory.</summary>
public sealed record OfflineBuildRequest
{
    public required string WorkingDirectory { get; init; }

    /// <summary>The settings and apps to apply to the image; null for none.</summary>
    public SelectionSet? Selections { get; init; }

    /// <summary>The edition to keep; null keeps the image's only edition.</summary>
    public int? EditionIndex { get; init; }

    /// <summary>Drivers or an update that are about to be staged count as staged.</summary>
    public bool StagesDrivers { get; init; }
    public bool StagesUpdate { get; init; }

    public bool EnableDotNet35 { get; init; }
    public bool RemoveDotNetSource { get; init; }
    public ImageCleanupOptions Cleanup { get; init; } = new(false, false, false, false, false);
    public ImageFormat OutputFormat { get; init; } = ImageFormat.Wim;
}

public enum ServicedItemOutcome
{
    None,
    /// <summary>Built into the image.</summary>
    Integrated,
    /// <summary>Left staged on the media for setup to install.</summary>
    InstallAtSetup
}

public sealed record OfflineServicingResult(ServicedItemOutcome Drivers, ServicedItemOutcome Update)
{
    public IReadOnlyList<ServicingPhaseUpdate> Phases { get; init; } = [];
}

/// <summary>The result of one servicing step: Failed names what it left undone.</summary>
public sealed record OfflineStepOutcome(bool Succeeded, IReadOnlyList<string> Failed, int Applied);
