/*
 * Checks DismListParser on the text DISM prints when listing capabilities and features, plus its
 * name match for package identities. Each record is a block of 'Label : value' lines separated by
 * blank lines, and the parsers keep or drop a record by its State line.
 */
using Jaltanix.Infrastructure.Features.WimUtil.Services;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class DismListParserTests
{
    [Fact]
    public void Only_installed_capabilities_and_enabled_features_are_listed()
    {
        // A pending install does not count as installed, so two of the three identities come back,
        // in input order.
        const string capabilities = """
            Capability Identity : App.StepsRecorder~~~~0.0.1.0
            State : Installed

            Capability Identity : Browser.InternetExplorer~~~~0.0.11.0
            State : Install Pending

            Capability Identity : Media.WindowsMediaPlayer~~~~0.0.12.0
            State : Installed
            """;
        Assert.Equal(["App.StepsRecorder~~~~0.0.1.0", "Media.WindowsMediaPlayer~~~~0.0.12.0"],
            DismListParser.InstalledCapabilities(capabilities));

        // For features a pending enable does count as enabled and Disabled is dropped. The
        // expected result is a set.
        const string features = """
            Feature Name : NetFx3
            State : Enable Pending

            Feature Name : TelnetClient
            State : Disabled

            Feature Name : Printing-PrintToPDFServices-Features
            State : Enabled
            """;
        Assert.Equal(new HashSet<string> { "NetFx3", "Printing-PrintToPDFServices-Features" },
            DismListParser.EnabledFeatures(features));
    }

    [Fact]
    public void A_package_name_needs_the_full_identity_after_it()
    {
        // The same prefix matches only when the string carries the tilde-separated identity after
        // it; with the identity missing the match fails.
        Assert.True(DismListParser.IsPackageOf("Package_for_RollupFix~31bf3856ad364e35~amd64~~26100.1.1_a_b_c", "Package"));
        Assert.False(DismListParser.IsPackageOf("Package_for_RollupFix", "Package"));
    }
}
