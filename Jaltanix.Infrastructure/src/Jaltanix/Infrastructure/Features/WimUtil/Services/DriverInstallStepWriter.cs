using System.Xml.Linq;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Infrastructure.Features.Autounattend;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// Adds the specialize command that installs the drivers staged on the media, marker-tagged so it
/// is added once and found again. Setup copies $OEM$\$$ into the Windows folder before specialize,
/// so the staged drivers are in C:\Windows\Drivers by then.
/// </summary>
internal sealed class DriverInstallStepWriter(IFileSystemService files, ILogService log) : IDriverInstallStepWriter
{
    internal const string Marker = "Install the drivers staged on the media";
    internal const string InstallCommand = @"pnputil.exe /add-driver C:\Windows\Drivers\*.inf /subdirs /install";

    private static readonly XNamespace Unattend = AutounattendDocument.Unattend;
    private static readonly XNamespace Wcm = AutounattendDocument.Wcm;

    /// <summary>Without staged drivers the answer file is neither read nor written.</summary>
    public async Task EnsureAsync(string workingDirectory, CancellationToken cancellationToken = default)
    {
        if (!DriverStaging.IsStaged(files, workingDirectory))
            return;
        var xmlPath = files.CombinePath(workingDirectory, "autounattend.xml");
        var (doc, root, _) = await AnswerFileSteps.LoadAsync(files, xmlPath, cancellationToken).ConfigureAwait(false);
        var changed = false;
        foreach (var component in AnswerFileSteps.Components(root, "specialize", "Microsoft-Windows-Deployment").ToList())
        {
            var runSync = AutounattendDocument.Child(component, "RunSynchronous");
            var existing = runSync.Elements(Unattend + "RunSynchronousCommand").ToList();
            if (existing.Any(c => (string?)c.Element(Unattend + "Description") == Marker))
                continue;
            runSync.Add(new XElement(Unattend + "RunSynchronousCommand",
                new XAttribute(Wcm + "action", "add"),
                new XElement(Unattend + "Order", AnswerFileSteps.NextOrder(existing)),
                new XElement(Unattend + "Description", Marker),
                new XElement(Unattend + "Path", InstallCommand)));
            changed = true;
        }

        if (!changed)
            return;
        await AnswerFileSteps.SaveAsync(files, xmlPath, doc, cancellationToken).ConfigureAwait(false);
        log.LogInformation($"Added the driver install step to {xmlPath}");
    }

    public async Task<bool> RemoveAsync(string workingDirectory, CancellationToken cancellationToken = default)
    {
        var xmlPath = files.CombinePath(workingDirectory, "autounattend.xml");
        if (!files.FileExists(xmlPath))
            return false;
        var (doc, root, _) = await AnswerFileSteps.LoadAsync(files, xmlPath, cancellationToken).ConfigureAwait(false);
        if (AnswerFileSteps.RemoveCommands(root, Unattend + "RunSynchronousCommand", Marker) == 0)
            return false;
        await AnswerFileSteps.SaveAsync(files, xmlPath, doc, cancellationToken).ConfigureAwait(false);
        log.LogInformation($"Removed the step '{Marker}' from {xmlPath}");
        return true;
    }
}
