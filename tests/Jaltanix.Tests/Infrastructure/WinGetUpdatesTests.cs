/*
 * Covers two update paths for installed apps. A winget list table is parsed and merged with
 * uninstall entries by InstalledAppsBuilder. A row with an Available column becomes a winget
 * update, and a row without one keeps its id but gets no update. A Store catalog reply read by
 * StoreCatalogReader gives a newer package full name for an installed Store package, and
 * InstalledAppsService then updates it through winget's msstore source.
 */
using System.Net.Http;
using Jaltanix.Core.Features.SoftwareApps.Catalogs;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Infrastructure.Features.SoftwareApps.Services;
using Jaltanix.Tests.UI;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class WinGetUpdatesTests
{
    [Fact]
    public void A_listing_with_available_versions_marks_those_installed_programs_as_updatable_through_winget()
    {
        // Column positions come from the header; the Git row leaves Available blank, which must
        // not turn into an update.
        const string output =
            "Name   Id        Version Available Source\r\n" +
            "-----------------------------------------\r\n" +
            "7-Zip  7zip.7zip 23.01   24.08     winget\r\n" +
            "Git    Git.Git   2.45.0            winget\r\n";
        // Git's registry key Git_is1 shares nothing with the id Git.Git, yet the Git row must
        // still be tied to it.
        UninstallEntry[] programs = [new("7-Zip", "7-Zip", false), new("Git_is1", "Git", false)];

        // Every other input is empty: no Store packages, definitions or Store updates.
        var apps = InstalledAppsBuilder.Build(programs, [], InstalledAppLists.ParseWinGetList(output, programs, []),
            new HashSet<string>(), new Dictionary<string, string>(), [], new Dictionary<string, StoreCatalogUpdate>());

        var sevenZip = apps.Single(app => app.Name == "7-Zip");
        // 23.01 installed and 24.08 available give an update routed through winget.
        Assert.Equal((PackageSources.WinGet, "7zip.7zip", "23.01", "24.08"),
            (sevenZip.UpdateVia, sevenZip.WinGetId, sevenZip.Version, sevenZip.AvailableVersion));
        var git = apps.Single(app => app.Name == "Git");
        Assert.Equal(("Git.Git", false), (git.WinGetId, git.HasUpdate));
    }

    [Fact]
    public async Task A_Store_app_the_Store_offers_newer_shows_the_update_and_updates_through_the_Store_source()
    {
        // One product with two SKU entries, the second without packages; its only package full
        // name carries 16001.2.0.0 against the installed 16001.1.0.0.
        const string catalog = """
            {"Products":[{"DisplaySkuAvailabilities":[{"Sku":{"Properties":{"Packages":[
              {"PackageFamilyName":"Microsoft.Office.OneNote_8wekyb3d8bbwe","PackageFullName":"Microsoft.Office.OneNote_16001.2.0.0_x64__8wekyb3d8bbwe"}]}}},
              {"Sku":{"Properties":{}}}]}]}
            """;
        StorePackage[] packages = [new("Microsoft.Office.OneNote", "Microsoft.Office.OneNote_8wekyb3d8bbwe", "OneNote", "16001.1.0.0")];
        var definitions = WindowsAppDefinitions.GetWindowsApps().Items;
        var log = new FakeLog();
        var reader = new StoreCatalogReader(new HttpClient(new FakeHttpHandler(_ => new StringContent(catalog))), log);

        // StoreCatalogApps chooses, from the packages and the Windows app definitions, which to
        // look up; the returned updates feed Build.
        var updates = await reader.ReadUpdatesAsync(InstalledAppsBuilder.StoreCatalogApps(packages, definitions), packages);
        var onenote = Assert.Single(InstalledAppsBuilder.Build([], packages, [], new HashSet<string>(), new Dictionary<string, string>(), definitions, updates));

        Assert.Equal((PackageSources.Store, "16001.1.0.0", "16001.2.0.0"), (onenote.UpdateVia, onenote.Version, onenote.AvailableVersion));
        var processes = new FakeProcesses();
        // The first two dependencies are null!, so a Store update has to go through the process
        // runner.
        Assert.True((await new InstalledAppsService(null!, null!, processes, reader, new EchoLocalization(), log).UpdateAsync(onenote)).Success);
        // The upgrade names a Store product id, not the package family name, with the msstore
        // source.
        Assert.StartsWith("winget upgrade --id \"9WZDNCRFHVJL\" --exact --source msstore", Assert.Single(processes.Runs));
    }
}
