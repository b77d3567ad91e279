namespace Jaltanix.Core.Features.Common.Models;

/// <summary>The optional notes of a mode-entry dialog; an empty note is left out.</summary>
public sealed record ModeEntryNotes(string? Reason = null, string? Warning = null, string? Explanation = null);
