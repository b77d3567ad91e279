namespace Jaltanix.Core.Features.Common.Models
{
    /// <summary>
    /// The glyph shown at the head of each summary line. Named so the core stays free of rendering.
    /// </summary>
    public enum SummaryIcon
    {
        /// <summary>A file was generated on disk (scripts, bootstrap, registry files).</summary>
        WriteFile,

        /// <summary>Bits are pulled from elsewhere (download phase).</summary>
        Download,

        /// <summary>Files are copied into the package (cache / reuse summaries).</summary>
        CopyFiles,

        /// <summary>A discrete assertion - trimmed, removed, framework kept.</summary>
        Check,

        /// <summary>Live status - parked, benign-if-absent, runtime-resolved.</summary>
        Status,

        /// <summary>Something that was not run or applied.</summary>
        DidNotRun,

        /// <summary>An app or item that was removed.</summary>
        Removed,

        /// <summary>An app or item that was installed.</summary>
        Installed,

        /// <summary>A note that concerns one app only.</summary>
        AppSpecific,

        /// <summary>Something that takes more space or time than usual.</summary>
        TakingMore
    }
}
