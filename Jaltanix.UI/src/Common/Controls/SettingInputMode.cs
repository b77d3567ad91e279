namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>Which value of a setting an input edits: its only one, or the plugged-in (AC) or on-battery (DC) one.</summary>
public enum SettingInputMode
{
    Single,
    Ac,
    Dc,
}
