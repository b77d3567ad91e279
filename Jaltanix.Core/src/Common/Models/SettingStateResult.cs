namespace Jaltanix.Core.Features.Common.Models;

/// <summary>The detected state of one catalog setting.</summary>
public sealed record SettingStateResult;
