namespace Jaltanix.Core.Features.Common.Enums;

/// <summary>What reading a setting's current state on this machine came to.</summary>
public enum SettingDetectionOutcome
{
    /// <summary>Not read yet.</summary>
    NotChecked,
    /// <summary>The state is one of the setting's options.</summary>
    Matched,
    /// <summary>A valid value that none of the options holds.</summary>
    Custom,
    /// <summary>A value the setting cannot hold (wrong type or shape).</summary>
    Malformed,
    /// <summary>The state could not be read.</summary>
    Undetermined,
}
