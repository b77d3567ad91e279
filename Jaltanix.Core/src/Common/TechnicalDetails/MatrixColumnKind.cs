namespace Jaltanix.Core.Features.Common.TechnicalDetails
{
    /// <summary>
    /// Tells the matrix column renderer what layout a column uses.
    /// </summary>
    public enum MatrixColumnKind
    {
        /// <summary>Key -> (type) -> value. The standard column.</summary>
        Value,

        /// <summary>Task name and schedule.</summary>
        Task,

        /// <summary>Power management state.</summary>
        Power,

        /// <summary>Reference-only rows.</summary>
        Reference,

        /// <summary>A script.</summary>
        Script,

        /// <summary>A .reg file.</summary>
        RegFile,

        /// <summary>An unattended-install answer file.</summary>
        AnswerFile
    }
}
