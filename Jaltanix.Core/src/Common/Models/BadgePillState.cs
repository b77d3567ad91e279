namespace Jaltanix.Core.Features.Common.Models;

/// <summary>One small pill in a setting's badge row.</summary>
public sealed record BadgePillState(string Text, string? Tooltip = null);
