namespace Jaltanix.Core.Features.Common.TechnicalDetails
{
    /// <summary>
    /// What family of code a technical code block contains.
    /// </summary>
    public enum CodeKind
    {
        /// <summary>A PowerShell script or one-liner.</summary>
        PowerShell,

        /// <summary>The contents of a .reg file.</summary>
        RegFile,

        /// <summary>A command embedded in an unattended-answer file (for example autounattend.xml).</summary>
        SetupCommand
    }
}
