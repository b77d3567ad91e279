using Jaltanix.Core.Features.Autounattend;
using Xunit;

namespace Jaltanix.Tests.Core;

public class UniqueComputerNameTests
{
    [Theory]
    [InlineData("abc-12345", null, "2345")]
    [InlineData("To be filled by O.E.M.", "00:1a:2b:3c:4d:5e", "4D5E")]   // placeholder serial
    [InlineData("0000000", "00-1A-2B-3C-4D-5E", "4D5E")]                  // one repeated character
    [InlineData(null, "5E", null)]
    public void The_ending_comes_from_the_serial_then_the_network_card(string? serial, string? mac, string? ending) =>
        Assert.Equal(ending, UniqueComputerName.Ending(serial, mac));

    [Theory]
    [InlineData("--My PC_name--", "MyPCname")]
    [InlineData("abcdefghi-xyz", "abcdefghi")]   // the cut leaves a trailing hyphen, which goes
    [InlineData("---", UniqueComputerName.DefaultPrefix)]
    public void The_prefix_is_cleaned_and_leaves_room_for_the_ending(string typed, string prefix) =>
        Assert.Equal(prefix, UniqueComputerName.Prefix(typed));

    [Fact]
    public void The_name_fits_the_NetBIOS_limit() =>
        Assert.Equal("office-des-A3F2", UniqueComputerName.Name("office-desk-computer", "A3F2"));
}
