using System.Windows.Input;

namespace Jaltanix.UI.Features.Settings.ViewModels;

/// <summary>
/// One row of the Scheduled Tasks grid, grouped by the category of its task.
/// Every value the row template needs is exposed as a concrete member
/// (display strings, visibility flags and strongly typed commands).
/// </summary>
public sealed record CategoryRow(
    string Category,
    string Title,
    string Detail,
    string Icon,
    string IconPack,
    string TaskStatus,
    string ScriptStatus,
    bool? ScriptPresent,
    bool Active,
    string ActionsText = "",
    bool? EnableTask = null,
    string ToggleText = "",
    ICommand? Toggle = null,
    string RepairText = "",
    ICommand? Repair = null,
    string RemoveText = "",
    ICommand? Remove = null,
    string StopText = "",
    ICommand? Stop = null)
{
    // ── Display flags ────────────────────────────────────────────────────────
    public bool Inactive => !Active;
    /// <summary>
    /// ScriptPresent is tri-state, so this and the next flag are tested separately. Null means the
    /// script's presence was not determined, and then neither the present nor the missing indicator
    /// is shown.
    /// </summary>
    public bool ShowScriptPresent => ScriptPresent == true;
    /// <summary>
    /// This is only true for an explicit false. Writing it as !ShowScriptPresent would also show
    /// the missing indicator when presence is unknown.
    /// </summary>
    public bool ShowScriptMissing => ScriptPresent == false;

    // ── Button visibility ────────────────────────────────────────────────────

    /// <summary>Broad gate: any task control applies to this row.</summary>
    public bool HasTaskActions => CanToggle || CanRepair || CanRemove;

    /// <summary>Enable / Disable: shown only when a toggle direction is set.</summary>
    public bool CanToggle => EnableTask.HasValue;

    /// <summary>Install / Repair: shown only when a repair command is set.</summary>
    public bool CanRepair => Repair is not null;

    /// <summary>Remove: shown only when a remove command is set.</summary>
    public bool CanRemove => Remove is not null;

    /// <summary>Stop: shown only when a stop command is set.</summary>
    public bool CanStop => Stop is not null;
}
