namespace Jaltanix.Core.Features.Common.Selections
{
    /// <summary>
    /// Whether a setting sits at its desired state, independent of whether its feature is selected.
    /// </summary>
    public enum SettingMatch
    {
        /// <summary>The setting is in its desired state.</summary>
        SameValue,

        /// <summary>The setting differs from its desired state.</summary>
        DifferentValue,

        /// <summary>The setting cannot be evaluated on this machine.</summary>
        UnknownState
    }
}
