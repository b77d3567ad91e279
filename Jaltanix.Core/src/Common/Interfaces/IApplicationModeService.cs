using Jaltanix.Core.Features.Common.Enums;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>
/// The window's mode: Install (changes go to this PC), Builder (changes collect into a config or an
/// answer file) or Profile (a saved profile is switched to). Builder mode also carries what it builds.
/// </summary>
public interface IApplicationModeService
{
    JaltanixMode CurrentMode { get; }

    BuilderTarget Target { get; }

    /// <summary>Whether the builder has collected a change since it was entered or saved.</summary>
    bool HasBuilderChanges { get; set; }

    /// <summary>Raised after the mode or the target changed.</summary>
    event EventHandler? ModeChanged;

    void SwitchTo(JaltanixMode mode, BuilderTarget target);
}
