using Jaltanix.Core.Features.Common.Enums;

namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>
/// An answer-file element the setting writes: the element at Path (slash-separated) inside
/// Component of the Pass. Key names the entry of a state's Set that holds its text.
/// </summary>
public sealed record AutounattendElement : SettingTarget
{
    public string Key { get; init; } = string.Empty;
    public string Pass { get; init; } = string.Empty;
    public string Component { get; init; } = string.Empty;
    public string Path { get; init; } = string.Empty;
}

/// <summary>User scripts the answer file runs, as the account Run names.</summary>
public sealed record AutounattendScript : SettingTarget
{
    public RunContext Run { get; init; }
}
