namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>On mains (Ac) or on battery (Dc); Always is both.</summary>
public enum PowerContext
{
    Always,
    Ac,
    Dc,
}

public enum ControlKind
{
    SingleToggle,
    /// <summary>The name SelectionSet gives the same on/off switch.</summary>
    Toggle = SingleToggle,
    CheckBox,
    /// <summary>A button that runs once; it has no state to keep.</summary>
    Action,
    Text,
    DiskSelect,
    /// <summary>A control of its own kind that profiles neither apply nor compare.</summary>
    Special,
}

/// <summary>DNS over HTTPS for one server.</summary>
public enum DohMode
{
    Off,
    Automatic,
    Manual,
}

/// <summary>The whole catalog, or only what this machine offers.</summary>
public enum CatalogScope
{
    All,
    CurrentMachine,
}

/// <summary>Where a setting's options come from when they are not fixed states.</summary>
public enum OptionSource
{
    PowerPlan,
}

/// <summary>What Windows is told after a setting is applied.</summary>
public enum WindowsChange
{
    None,
}
