/*
 * Drives StagedAppInstaller end to end over in-memory fakes. Two staged folders under one media
 * root each hold a package and a YAML manifest; both are found, then installed in order. The zip
 * manifest declares a portable nested exe with a command alias, so it is expected to be extracted
 * into a per-user package folder, linked into a links folder that joins the user Path, and
 * registered under the uninstall key. The exe manifest's silent switch is expected on its command
 * line, exit code 3010 still counts as installed, and each staged folder is deleted afterwards.
 */
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Infrastructure.Features.SoftwareApps.Services;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class StagedAppInstallerTests
{
    /// <summary>
    /// A do-nothing broadcaster, so the installer can announce its Path change with no effect here.
    /// </summary>
    private sealed class QuietShell : IWindowsUIManagementService
    {
        public void BroadcastEnvironmentChange() { }
    }

    [Fact]
    public async Task A_portable_zip_is_unpacked_and_linked_and_an_exe_ending_with_3010_counts_as_installed()
    {
        var files = new MemoryFiles()
            .With(@"C:\Media\Apps\Tool\tool.zip")
            .With(@"C:\Media\Apps\Tool\tool.yaml", text: "PackageIdentifier: Tool.Portable\nPackageName: Tool\nInstallerType: zip\n" +
                "NestedInstallerType: portable\nNestedInstallerFiles:\n- RelativeFilePath: tool.exe\n  PortableCommandAlias: tool\n")
            .With(@"C:\Media\Apps\Setup\setup.exe")
            .With(@"C:\Media\Apps\Setup\setup.yaml", text: "PackageIdentifier: Setup.App\nInstallerType: exe\nInstallerSwitches:\n  Silent: /quiet\n");
        // Any run whose command line starts with the setup exe exits 3010 and every other run
        // exits 0, so the passing install below shows that 3010 is read as success.
        var processes = new FakeProcesses(run => run.StartsWith(@"C:\Media\Apps\Setup\setup.exe") ? 3010 : 0);
        var registry = new FakeRegistry();
        var options = new InstallOptionsService(new MemoryPreferences());
        // The per-user paths under /home and the HKEY_CURRENT_USER keys asserted below are checked
        // under this user-scope default.
        options.BeginSession(new InstallOptionsStore { Defaults = new() { Scope = InstallScope.User } });
        // The fourth dependency is null!, so these two installs pass only if they never reach it.
        var installer = new StagedAppInstaller(files, registry, processes, null!, new QuietShell(), new FakeLog(),
            new EchoLocalization(), options, new HomeUser());

        var staged = installer.FindAll(@"C:\Media\Apps");
        // Expected order is Tool then Setup, the order the folders were added to the fake file
        // system.
        Assert.Equal(["Tool", "Setup"], staged.Select(found => found.Name));
        foreach (var found in staged)
            Assert.True(await installer.InstallAsync(found));

        // The package folder is the identifier joined to a source suffix; the uninstall key below
        // uses the same name.
        const string package = @"/home\Microsoft\WinGet\Packages\Tool.Portable_Microsoft.Winget.Source_8wekyb3d8bbwe";
        // File operations must come in exactly this order: extract, link, then each staged folder
        // removed. The setup exe runs as a process, so it adds no entry here.
        Assert.Equal(
        [
            $@"extract C:\Media\Apps\Tool\tool.zip to {package}",
            @"link /home\Microsoft\WinGet\Links\tool.exe",
            @"delete C:\Media\Apps\Tool",
            @"delete C:\Media\Apps\Setup",
        ], files.Done);
        Assert.Contains(@"C:\Media\Apps\Setup\setup.exe /quiet", processes.Runs);
        Assert.Equal(@"/home\Microsoft\WinGet\Links", registry.GetValue(@"HKEY_CURRENT_USER\Environment", "Path"));
        Assert.Equal("Tool", registry.GetValue(
            @"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Tool.Portable_Microsoft.Winget.Source_8wekyb3d8bbwe", "DisplayName"));
    }
}
