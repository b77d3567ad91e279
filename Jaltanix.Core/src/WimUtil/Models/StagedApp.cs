namespace Jaltanix.Core.Features.WimUtil.Models
{
    /// <summary>
    /// One provisioned app and where its installers went.
    /// </summary>
    public sealed record StagedApp(string Name, StagingOutcome Outcome)
    {
        /// <summary>Shorthand for <see cref="Outcome"/> — whether the app rides the media.</summary>
        public bool Staged => Outcome == StagingOutcome.OnMedia;
    }
}
