using Jaltanix.Core.Features.SoftwareApps.Interfaces;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services;

internal sealed class OptionalFeatureService : IOptionalFeatureService
{
    /// <summary>-All turns on the features each one needs as well; the restart is left to the user.</summary>
    public string BuildEnableStatement(IReadOnlyList<string> featureNames) =>
        $"Enable-WindowsOptionalFeature -Online -All -NoRestart -FeatureName {ServicingSession.Array(featureNames)} | Out-Null";
}
