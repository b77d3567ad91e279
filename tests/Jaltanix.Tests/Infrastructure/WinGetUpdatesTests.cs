using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Infrastructure.Features.SoftwareApps.Services;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class WinGetUpdatesTests
{
    [Fact]
    public void A_listing_with_available_versions_marks_those_installed_programs_as_updatable_through_winget()
    {
        const string output =
            "Name   Id        Version Available Source\r\n" +
            "-----------------------------------------\r\n" +
            "7-Zip  7zip.7zip 23.01   24.08     winget\r\n" +
            "Git    Git.Git   2.45.0            winget\r\n";
        UninstallEntry[] programs = [new("7-Zip", "7-Zip", false), new("Git_is1", "Git", false)];

        var apps = InstalledAppsBuilder.Build(programs, [], InstalledAppLists.ParseWinGetList(output, programs, []),
            new HashSet<string>(), new Dictionary<string, string>(), [], new Dictionary<string, StoreCatalogUpdate>());

        var sevenZip = apps.Single(app => app.Name == "7-Zip");
        Assert.Equal((PackageSources.WinGet, "7zip.7zip", "23.01", "24.08"),
            (sevenZip.UpdateVia, sevenZip.WinGetId, sevenZip.Version, sevenZip.AvailableVersion));
        var git = apps.Single(app => app.Name == "Git");
        Assert.Equal(("Git.Git", false), (git.WinGetId, git.HasUpdate));
    }
}
