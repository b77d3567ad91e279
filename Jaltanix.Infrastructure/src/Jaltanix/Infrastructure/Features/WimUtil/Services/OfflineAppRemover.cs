using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Common.Utilities;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// Removes the chosen apps from a mounted image with dism.exe: their provisioned packages, their
/// capabilities and their optional features, matched the way the live removal matches them.
/// </summary>
internal sealed class OfflineAppRemover(IDismProcessRunner dism, ILogService log) : IOfflineAppRemover
{
    public async Task<OfflineStepOutcome> RemoveAsync(string mountDir, SelectionSet set,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        var image = $"/Image:\"{mountDir}\"";
        var apps = set.WindowsApps;
        // What the image holds is read once for each kind the choices name.
        var packages = apps.Any(a => a.AppxPackageName.Length > 0)
            ? DismListParser.ValuesIn(await ListAsync($"{image} /Get-ProvisionedAppxPackages", cancellationToken).ConfigureAwait(false))
            : [];
        var capabilities = apps.Any(a => a.CapabilityName is not null)
            ? DismListParser.InstalledCapabilities(await ListAsync($"{image} /Get-Capabilities", cancellationToken).ConfigureAwait(false))
            : [];
        var features = apps.Any(a => a.OptionalFeatureName is not null)
            ? DismListParser.EnabledFeatures(await ListAsync($"{image} /Get-Features", cancellationToken).ConfigureAwait(false))
            : [];

        var failed = new List<string>();
        foreach (var app in apps)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var commands = packages.Where(p => app.AppxPackageName.Any(name => DismListParser.IsPackageOf(p, name)))
                .Select(p => $"{image} /Remove-ProvisionedAppxPackage /PackageName:{p}")
                // A capability name matches each of its versions ("Name~~~~0.0.1.0").
                .Concat(capabilities.Where(c => app.CapabilityName is { } name && c.StartsWith(name, StringComparison.OrdinalIgnoreCase))
                    .Select(c => $"{image} /Remove-Capability /CapabilityName:{c}"))
                .Concat(features.Where(f => string.Equals(f, app.OptionalFeatureName, StringComparison.OrdinalIgnoreCase))
                    .Select(f => $"{image} /Disable-Feature /FeatureName:{f}"))
                .ToList();
            foreach (var command in commands)
            {
                var (exitCode, output) = await dism.RunProcessWithProgressAsync("dism.exe", command, progress, cancellationToken).ConfigureAwait(false);
                if (InstallerExitCode.IsSuccess(exitCode))
                    continue;
                log.LogWarning($"dism.exe {command} exited with {exitCode}: {output[^Math.Min(output.Length, 500)..]}");
                failed.Add(app.Id);
                break;
            }
        }

        return new OfflineStepOutcome(failed.Count == 0, failed, apps.Count - failed.Count);
    }

    // A list dism cannot read fails the step rather than pass for an image without those apps.
    private async Task<string> ListAsync(string arguments, CancellationToken cancellationToken)
    {
        var (exitCode, output) = await dism.RunProcessWithProgressAsync("dism.exe", $"/English {arguments}", null, cancellationToken).ConfigureAwait(false);
        return exitCode == 0 ? output : throw new InvalidOperationException($"dism.exe {arguments} exited with {exitCode}");
    }
}
