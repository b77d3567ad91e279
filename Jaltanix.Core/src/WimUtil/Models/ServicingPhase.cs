namespace Jaltanix.Core.Features.WimUtil.Models;

/// <summary>The steps of servicing an image, in the order they run.</summary>
public enum ServicingPhase
{
    ConvertingImage,
    Mounting,
    Updating,
    InjectingDrivers,
    RemovingApps,
    ApplyingSettings,
    Cleaning,
    EnablingDotNet35,
    Committing,
    Exporting,
    RemovingDotNetSource,
    /// <summary>The editing step before servicing, where items are staged.</summary>
    Edit,
}

public enum ServicingPhaseState
{
    Pending,
    Running,
    Done,
    Failed,
    Skipped,
}
