namespace Jaltanix.Core.Features.Common.Models
{
    /// <summary>
    /// Semantic tone of a summary line. Maps to a theme accent at render time.
    /// </summary>
    public enum SummaryTone
    {
        /// <summary>Informational - no particular sentiment (file names, tallies, real choices).</summary>
        Neutral,

        /// <summary>Positive signals (cache reusable, download not needed, gain totals).</summary>
        Success,

        /// <summary>Caveats (fallbacks, not replaceable).</summary>
        Caution,

        /// <summary>Faults (an install, download, or removal that failed).</summary>
        Critical,

        /// <summary>Things left aside that need no action (shown quietly).</summary>
        Muted,

        /// <summary>Things the user should look at before going on.</summary>
        Attention
    }
}
