/*
 * Checks LaunchAppInstaller on the installs given at start. It covers WinGet ids with per-app
 * options from an encoded options store, the report on empty or unknown ids, and installers staged
 * in a folder with switches from a YAML file beside them. RunAsync builds a real
 * AppInstallationService and WinGetBootstrapper over fake processes. Each test checks the command
 * lines recorded in _processes.Runs.
 */
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Infrastructure.Features.SoftwareApps.Services;
using Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet;
using Jaltanix.Tests.Infrastructure;
using Jaltanix.UI.Features.SoftwareApps.Services;
using Jaltanix.UI.Helpers;
using Xunit;

namespace Jaltanix.Tests.UI;

public class LaunchAppInstallerTests
{
    /// <summary>No installer is staged on the media.</summary>
    private sealed class NothingStaged : IStagedAppInstaller
    {
        public StagedInstaller? Find(ItemDefinition app) => null;
        public IReadOnlyList<StagedInstaller> FindAll(string folder) => [];
        /// <summary>
        /// Throws, so any install that reaches NothingStaged surfaces as an exception.
        /// </summary>
        public Task<bool> InstallAsync(StagedInstaller installer, IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<OperationResult<bool>?> UninstallPortableAsync(ItemDefinition app, CancellationToken cancellationToken = default) => throw new NotSupportedException();
    }

    private readonly FakeProcesses _processes = new();
    private readonly FakeLog _log = new();
    /// <summary>
    /// The installer and the launch installer share this options service, so a test can check
    /// Current after the run.
    /// </summary>
    private readonly InstallOptionsService _options = new(new MemoryPreferences());

    private readonly FakeTaskProgress _task = new();
    private readonly EchoLocalization _strings = new();

    /// <summary>
    /// The launch installer can get a staged installer from the test, while AppInstallationService
    /// always gets NothingStaged.
    /// </summary>
    private Task<IReadOnlyList<string>> RunAsync(LaunchOptions launch, IStagedAppInstaller? staged = null)
    {
        // A new PC keeps no removed apps, and picked packages are no capabilities or features.
        var installer = new AppInstallationService(_processes, new WinGetBootstrapper(_processes, _log), _options, new NothingStaged(),
            null!, null!, null!, null!, _task, _strings, _log);
        return new LaunchAppInstaller(installer, staged ?? new NothingStaged(), _options, _task, _strings, _log).RunAsync(launch);
    }

    /// <summary>
    /// Only runs that begin with "winget install" count, so no other recorded command is checked.
    /// </summary>
    private IEnumerable<string> WinGetInstalls => _processes.Runs.Where(run => run.StartsWith("winget install"));

    [Fact]
    public async Task The_apps_install_through_winget_each_with_its_own_scope()
    {
        var store = new InstallOptionsStore
        {
            Apps = new() { ["winget-A.App"] = new() { Scope = InstallScope.User }, ["winget-B.App"] = new() { Scope = InstallScope.Machine, Interactive = true } },
        };
        // The blank middle entry produces neither an install nor a failure. The "winget-" prefix
        // is gone from each --id.
        var launch = LaunchCommandLine.Parse(["--install-apps", "winget-A.App, ,winget-B.App", "--install-options", store.ToArgument()], _ => { });

        var failed = await RunAsync(launch);

        Assert.Empty(failed);
        Assert.Collection(WinGetInstalls,
            run => Assert.Contains("--id \"A.App\" --exact --source winget", run),
            run => Assert.Contains("--id \"B.App\" --exact --source winget", run));
        // A is silent with user scope and B interactive with machine scope, as the store set.
        Assert.EndsWith("--silent --scope user", WinGetInstalls.First());
        Assert.EndsWith("--interactive --scope machine", WinGetInstalls.Last());
        // The answer file's options last only for its install.
        Assert.Null(_options.Current);
    }

    [Fact]
    public async Task An_empty_or_unknown_id_is_reported_and_skipped()
    {
        // Empty and unknown ids come back in their given order, each with its own warning, and B
        // still installs.
        var failed = await RunAsync(new LaunchOptions(["", "nope", "winget-B.App"], null, null));

        Assert.Equal(["", "nope"], failed);
        Assert.Contains("\"B.App\"", Assert.Single(WinGetInstalls));
        Assert.Equal(2, _log.Lines.Count(line => line.StartsWith("Warning: --install-apps: no app has the id")));
    }

    [Fact]
    public async Task The_installers_staged_in_a_folder_run_with_their_switches()
    {
        // An exe with a YAML beside it whose Silent switch is /quiet.
        var files = new MemoryFiles().With(@"C:\Media\Apps\Setup\setup.exe")
            .With(@"C:\Media\Apps\Setup\setup.yaml", text: "PackageIdentifier: Setup.App\nInstallerType: exe\nInstallerSwitches:\n  Silent: /quiet\n");
        var staged = new StagedAppInstaller(files, new FakeRegistry(), _processes, null!, null!, _log, _strings, _options, new HomeUser());

        var failed = await RunAsync(LaunchCommandLine.Parse(["--install-folder", @"C:\Media\Apps"], _ => { }), staged);

        Assert.Empty(failed);
        // The staged exe runs with its Silent switch, and no other process runs.
        Assert.Equal([@"C:\Media\Apps\Setup\setup.exe /quiet"], _processes.Runs);
        // The progress task starts once and completes.
        Assert.Equal(["start Progress_Task_InstallingExternalApps", "complete"], _task.Events);
    }
}
