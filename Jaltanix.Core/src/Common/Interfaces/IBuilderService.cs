namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>What builder mode builds for, and its saves (config, answer file and profile).</summary>
public interface IBuilderService
{
    /// <summary>The Windows build the result is for; null for any version.</summary>
    int? TargetBuild { get; }

    /// <summary>Whether settings for hardware this PC lacks are offered too.</summary>
    bool ShowOtherHardware { get; }

    /// <summary>Raised after the target or the hardware choice changed.</summary>
    event EventHandler? TargetChanged;

    Task SetTargetWindowsAsync(int? build);

    Task SetShowOtherHardwareAsync(bool show);

    /// <summary>Saves to the mode's own target (the answer file, or the config it was started from).</summary>
    Task SaveAsync();

    Task SaveAsConfigAsync();

    Task SaveAsProfileAsync();
}
