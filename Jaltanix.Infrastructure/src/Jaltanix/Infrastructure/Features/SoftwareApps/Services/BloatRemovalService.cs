using System.Text;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Enums;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Core.Features.SoftwareApps.Utilities;
using Jaltanix.Infrastructure.Features.Common.Utilities;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services;

/// <summary>
/// Removes Windows apps with PowerShell. The apps without a removal script of their own share
/// the BloatRemoval script; the others each run theirs. The scripts live in the protected
/// scripts folder, where their scheduled tasks run them from.
/// </summary>
internal sealed class BloatRemovalService(
    IFileSystemService fileSystem,
    IScheduledTaskService scheduledTasks,
    IProcessExecutor processes,
    ILogService logService) : IBloatRemovalService
{
    private const string BloatTask = "BloatRemoval";

    public async Task WriteRemovalScriptsAsync(IReadOnlyList<ItemDefinition> items)
    {
        foreach (var script in ScriptsFor(items))
            await WriteAsync(script).ConfigureAwait(false);
    }

    /// <summary>A script not written yet is registered with no content; its task finds it once written.</summary>
    public async Task PersistRemovalScriptsAsync(IReadOnlyList<ItemDefinition> items)
    {
        foreach (var script in ScriptsFor(items))
        {
            var path = script.ActualScriptPath;
            var result = await scheduledTasks.RegisterScheduledTaskAsync(new RemovalScript
            {
                Name = script.Name,
                TargetScheduledTaskName = script.TargetScheduledTaskName,
                ActualScriptPath = path,
                Content = fileSystem.FileExists(path) ? await fileSystem.ReadAllTextAsync(path).ConfigureAwait(false) : string.Empty,
            }).ConfigureAwait(false);
            if (!result.Success)
                logService.LogWarning($"Could not register the {script.Name} task: {result.ErrorMessage}");
        }
    }

    /// <summary>The script is written where its task runs it from, then run from there.</summary>
    public async Task<RemovalOutcome> ExecuteDedicatedScriptAsync(RemovalScript script, CancellationToken cancellationToken = default)
    {
        await WriteAsync(script).ConfigureAwait(false);
        return await RunAsync(script.Name, $"-File \"{script.ActualScriptPath}\"", cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Runs the removal of just these items, leaving the BloatRemoval script on disk (which names
    /// every kept app) as it is: the script goes to PowerShell encoded.
    /// </summary>
    public Task<RemovalOutcome> ExecuteBloatRemovalAsync(IReadOnlyList<ItemDefinition> items, CancellationToken cancellationToken = default) =>
        RunAsync(BloatTask, "-EncodedCommand " + Convert.ToBase64String(Encoding.Unicode.GetBytes(
            BloatRemovalScriptGenerator.GenerateScript(items))), cancellationToken);

    /// <summary>The BloatRemoval script when any item has no script of its own, and each dedicated script once.</summary>
    private IEnumerable<RemovalScript> ScriptsFor(IReadOnlyList<ItemDefinition> items)
    {
        var bundled = items.Where(item => item.RemovalScript is null).ToList();
        if (bundled.Count > 0)
        {
            yield return new RemovalScript
            {
                Name = BloatTask,
                TargetScheduledTaskName = BloatTask,
                ActualScriptPath = KeepRemovedModeStore.ScriptPath(fileSystem, BloatTask),
                Content = BloatRemovalScriptGenerator.GenerateScript(bundled),
            };
        }
        foreach (var script in DedicatedRemovalScripts.OnePerScript(items))
            yield return script;
    }

    private async Task WriteAsync(RemovalScript script)
    {
        fileSystem.CreateDirectory(fileSystem.GetDirectoryName(script.ActualScriptPath)!);
        await fileSystem.WriteAllTextAsync(script.ActualScriptPath, script.Content).ConfigureAwait(false);
    }

    /// <summary>Windows PowerShell from System32, so no other powershell.exe on the path is run elevated.</summary>
    private async Task<RemovalOutcome> RunAsync(string name, string script, CancellationToken cancellationToken)
    {
        var result = await processes.ExecuteAsync(
            Path.Combine(Environment.SystemDirectory, @"WindowsPowerShell\v1.0\powershell.exe"),
            "-NoProfile -NonInteractive -ExecutionPolicy Bypass " + script,
            cancellationToken).ConfigureAwait(false);
        if (result.ExitCode == 0)
            return RemovalOutcome.Success;

        logService.LogWarning($"{name} removal exited with {result.ExitCode}: {result.StandardError.Trim()}");
        return RemovalOutcome.Failed;
    }
}
