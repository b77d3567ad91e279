namespace Jaltanix.Core.Features.Common.Models;

/// <summary>One setting write handed to a write strategy.</summary>
public sealed record SettingWriteRequest;

/// <summary>What one setting write came to.</summary>
public sealed record SettingWriteResult;
