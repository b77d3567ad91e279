namespace Jaltanix.Core.Features.Common.TechnicalDetails
{
    /// <summary>
    /// Which kind of group a consolidated-matrix group header introduces, so the renderer can pick
    /// a label and header style.
    /// </summary>
    public enum MatrixGroupKind
    {
        /// <summary>A registry target and its values.</summary>
        Registry,

        /// <summary>A scheduled task.</summary>
        ScheduledTask,

        /// <summary>Power management state.</summary>
        Power,

        /// <summary>An unattended-install answer file.</summary>
        AnswerFile,

        /// <summary>A registry key split by processor architecture.</summary>
        Architecture,

        /// <summary>A power plan.</summary>
        PowerPlan,

        /// <summary>Reference-only rows.</summary>
        Reference,

        /// <summary>A secondary action performed alongside the primary change.</summary>
        AlsoRuns
    }
}
