using System.ServiceProcess;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Infrastructure.Features.Autounattend.Helpers;
using Jaltanix.Infrastructure.Features.Common.Catalog;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// The live apply: a setting's chosen state becomes ops that the state writer runs on this
/// machine. What the state requires or enables is applied first; the settings it resets or brings
/// back in line come after. Current states are detected afresh at each step, so a requirement the
/// run has already met is not applied twice.
/// </summary>
internal sealed class SettingApplicationService(
    IStateWriter writer, IStateDetector detector, IDetectionContext context, IWindowsRegistryService registry,
    IExplorerRestartService explorer, IPendingRestartService pendingRestart, ILogService log,
    IOptionProviderRegistry optionProviders) : ISettingApplicationService
{
    private const string CurrentVersion = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion";

    public Task<SettingApplyResult> ApplyAsync(ApplyAction action) => Task.Run(async () =>
    {
        // Force is the answer to the confirmation the setting asks for; a cascade never asks again.
        if (SettingCatalog.Find(action.SettingId)?.Apply.RequiresConfirmation == true && !action.Force)
            return new SettingApplyResult([], []) { NeedsConfirmation = true };

        var run = new Run(BuildOf());
        Apply(action, run);
        foreach (var restart in run.Changed.Select(s => s.Apply.Restart).OfType<RestartTarget>().Distinct())
            await RestartAsync(restart, run.Failures).ConfigureAwait(false);
        foreach (var setting in run.Changed.Where(s => s.Apply.RequiresReboot))
            pendingRestart.Register(setting.Id);
        foreach (var failure in run.Failures)
            log.LogWarning($"Applying {action.SettingId}: {failure}");
        return new SettingApplyResult(run.Changed.Select(s => s.Id).Distinct().ToList(), run.Failures);
    });

    /// <summary>One setting, each at most once per run, with its cascades around it.</summary>
    private void Apply(ApplyAction action, Run run)
    {
        if (SettingCatalog.Find(action.SettingId) is not { } setting)
        {
            run.Failures.Add(ApplyOpScriptEmitter.MissingSettingMessage(action.SettingId));
            return;
        }
        if (!run.Visited.Add(setting.Id)) return;

        var index = setting.States.ToList().FindIndex(s => s.Label == action.StateLabel);
        var choice = new ChoiceValue.Option(index);
        var controls = index < 0 ? null : setting.States[index].Controls;

        // The children a state controls come with its own ops, so only requirements go first; a
        // setting this build does not offer is not required (Windows 10 has no classic menu to turn on).
        foreach (var first in RelationshipResolver.ResolveForward(setting, action.StateLabel, CurrentState)
                     .Where(a => controls?.ContainsKey(a.SettingId) != true && OfferedHere(a.SettingId, run.Build)))
            Apply(first, run);

        if (ApplyOpScriptEmitter.OpsFor(setting, choice, SettingCatalog.All, run.Build, optionProviders) is not { } ops)
        {
            run.Failures.Add(ApplyOpScriptEmitter.UnresolvedMessage(setting, choice));
            return;
        }
        if (ops.Count == 0) return;
        run.Failures.AddRange(ApplyExecutor.Execute(ApplyPlan.From(ops), writer).Failures);
        run.Changed.Add(setting);
        run.Changed.AddRange(controls?.Keys.Select(SettingCatalog.Find).OfType<Setting>() ?? []);

        foreach (var after in RelationshipResolver.ResolveReverseCascade(setting.Id, action.StateLabel,
                         SettingCatalog.All, CurrentState, run.Build)
                     .Concat(RelationshipResolver.ResolveReverseSync(setting.Id, SettingCatalog.All, CurrentState)))
            Apply(after, run);
    }

    private static bool OfferedHere(string settingId, WinBuild build) =>
        SettingCatalog.Find(settingId)?.Availability.Builds is not { Count: > 0 } builds || builds.Any(range => range.Contains(build));

    private LocKey? CurrentState(string settingId) =>
        SettingCatalog.Find(settingId) is { } setting && detector.Detect(setting, context) is { } label
            ? setting.States.First(s => s.Label.Value == label).Label
            : null;

    /// <summary>Explorer through its service, the regional settings by telling every window, a service by stopping and starting it.</summary>
    private async Task RestartAsync(RestartTarget target, List<string> failures)
    {
        try
        {
            if (RestartTarget.IsExplorer(target))
            {
                if (await explorer.RestartAsync().ConfigureAwait(false) is { Success: false } failed)
                    failures.Add($"Explorer did not restart: {failed.ErrorMessage}");
            }
            else if (RestartTarget.IsRegional(target))
                ExplorerRestartService.BroadcastSettingChange("intl");
            else if (target is RestartService { Name: var name })
            {
                using var service = new ServiceController(name);
                if (service.Status != ServiceControllerStatus.Stopped)
                {
                    service.Stop();
                    service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                }
                service.Start();
            }
        }
        catch (Exception ex) when (ex is InvalidOperationException or System.ServiceProcess.TimeoutException)
        {
            failures.Add($"Could not restart {target}: {ex.Message}");
        }
    }

    /// <summary>The running build decides which settings and effects are offered.</summary>
    private WinBuild BuildOf() => new(
        int.TryParse(registry.GetValue(CurrentVersion, "CurrentBuildNumber") as string, out var build)
            ? build : Environment.OSVersion.Version.Build,
        registry.GetValue(CurrentVersion, "UBR") as int? ?? 0);

    private sealed record Run(WinBuild Build)
    {
        public HashSet<string> Visited { get; } = [];
        public List<Setting> Changed { get; } = [];
        public List<string> Failures { get; } = [];
    }
}
