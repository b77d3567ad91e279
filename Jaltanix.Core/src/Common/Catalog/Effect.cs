using Jaltanix.Core.Features.Common.Enums;

namespace Jaltanix.Core.Features.Common.Catalog;

// Typed outcome an Action owns for a row.  Apply dispatches on type: a ScriptEffect is run as a
// PowerShell scriptlet; a RegContentEffect is a .reg payload applied natively without PowerShell.
//
// Deliberately minimal: AppliesTo only.
public abstract record Effect
{
    /// <summary>
    /// Defaults to an empty list rather than null, so readers can enumerate it without a null
    /// check.
    /// </summary>
    public IReadOnlyList<BuildRange> AppliesTo { get; init; } = [];

    // Whether Apply performs async IO (PowerShell spawn or inline .reg) and so belongs on the
    // manager's background queue rather than the foreground path.  Derived from the case so no
    // action supplies it.
    public bool IsAsyncIo => this is ScriptEffect or RegContentEffect;
}

// PowerShell scriptlet.  Run selects the execution context; When is the install gate
// (All | AtLeastOneSelected).
public sealed record ScriptEffect(string Script, RunContext Run) : Effect
{
    public string Script { get; init; } = Script;
    public RunContext Run { get; init; } = Run;
    /// <summary>
    /// Not a constructor parameter, so it keeps the enum's default value unless set in an object
    /// initializer.
    /// </summary>
    public AppsToInstall When { get; init; }

    // True when the script writes its own outcome log, so no log record needs to be synthesised
    // for it.
    public bool LogsOwnOutcome { get; init; }
}

// .reg payload, applied natively without PowerShell.
public sealed record RegContentEffect(string Content) : Effect
{
    public string Content { get; init; } = Content;
}

// Activates the Windows power plan identified by Guid.
public sealed record PowerPlanEffect(string Guid) : Effect
{
    /// <summary>
    /// Kept as text; nothing here checks that it parses as a GUID.
    /// </summary>
    public string Guid { get; init; } = Guid;
}

// A BOOL system parameter set to On.
public sealed record SystemParameterEffect(SystemParameter Parameter, bool On) : Effect
{
    public SystemParameter Parameter { get; init; } = Parameter;
    public bool On { get; init; } = On;
}
