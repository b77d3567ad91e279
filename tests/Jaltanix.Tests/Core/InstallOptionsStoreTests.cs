/*
 * These tests cover how InstallOptionsStore carries install options as one text argument. For
 * picks the stored entries of the given app ids and gives null when there is nothing to carry.
 * ToArgument and FromArgument turn that subset into text and back, and FromArgument gives null for
 * input it cannot read.
 */
using Jaltanix.Core.Features.SoftwareApps.Models;
using Xunit;

namespace Jaltanix.Tests.Core;

public class InstallOptionsStoreTests
{
    private static readonly InstallOptions UserX86 = new() { Scope = InstallScope.User, Architecture = InstallArchitecture.X86 };

    [Fact]
    public void The_install_options_argument_round_trips_the_subset_for_the_apps()
    {
        var store = new InstallOptionsStore
        {
            Defaults = new InstallOptions { Interactive = true },
            Apps = new() { ["git"] = UserX86, ["vlc"] = InstallOptions.Default },
        };

        // The ids include a duplicate and an id with no entry, and "vlc" has an entry but is not
        // asked for. So only "git" comes back, once, with its options unchanged, along with the
        // non-default Defaults.
        var back = InstallOptionsStore.FromArgument(store.For(["git", "git", "other"])!.ToArgument())!;

        Assert.True(back.Defaults.Interactive);
        Assert.Equal(["git"], back.Apps.Keys);
        Assert.Equal(UserX86, back.Apps["git"]);
    }

    [Fact]
    public void Nothing_to_carry_gives_no_argument() =>
        Assert.Null(new InstallOptionsStore { Apps = new() { ["git"] = UserX86 } }.For(["vlc"]));

    [Theory]
    [InlineData(null)]
    [InlineData("%%%")]
    public void A_bad_argument_gives_null(string? argument) =>
        Assert.Null(InstallOptionsStore.FromArgument(argument));
}
