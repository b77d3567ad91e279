namespace Jaltanix.Core.Features.Common.Selections;

/// <summary>
/// One setting control's resolved choice, keyed by its stable catalog
/// <see cref="SettingId"/>.
/// </summary>
public sealed record SettingChoice(string SettingId, ChoiceValue Value);
