using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// Holds the window's mode. It starts in Install mode, where changes go to this PC; entering or
/// leaving a mode starts the builder afresh, without changes.
/// </summary>
public sealed class ApplicationModeService : IApplicationModeService
{
    public JaltanixMode CurrentMode { get; private set; } = JaltanixMode.Install;

    public BuilderTarget Target { get; private set; } = BuilderTarget.CurrentPc;

    public bool HasBuilderChanges { get; set; }

    public event EventHandler? ModeChanged;

    public void SwitchTo(JaltanixMode mode, BuilderTarget target)
    {
        if (mode == CurrentMode && target == Target)
            return;
        // Changing only the target keeps the builder's work: it is the same build, aimed elsewhere.
        if (mode != CurrentMode)
            HasBuilderChanges = false;
        CurrentMode = mode;
        Target = target;
        ModeChanged?.Invoke(this, EventArgs.Empty);
    }
}
