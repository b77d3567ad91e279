using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Infrastructure.Features.SoftwareApps.Services;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class InstalledAppListsTests
{
    [Fact]
    public void Winget_rows_are_read_at_the_header_columns_and_tied_to_what_they_name()
    {
        // The spinner before the table is overwritten with \r; Windows line ends.
        const string output =
            "   - \r   \\ \rName       Id                                                       Version Available Source\r\n" +
            "------------------------------------------------------------------------------------------\r\n" +
            "7-Zip      7zip.7zip                                                23.01   24.08     winget\r\n" +
            "Old Tool   ARP\\Machine\\X64\\OldTool                                  1.0\r\n" +
            "Calculator MSIX\\Microsoft.WindowsCalculator_11.2_x64__8wekyb3d8bbwe 11.2\r\n";
        UninstallEntry[] programs = [new("7-Zip", "7-Zip", false)];

        var rows = InstalledAppLists.ParseWinGetList(output, programs, []);

        Assert.Equal(3, rows.Count);
        Assert.Equal(("7zip.7zip", "23.01", "24.08", "winget"), (rows[0].Id, rows[0].Version, rows[0].AvailableVersion, rows[0].SourceName));
        // A source row is known by its name; the others by the key or package their id names.
        Assert.Equal(["7-Zip"], rows[0].ProductCodes);
        Assert.Equal(["OldTool"], rows[1].ProductCodes);
        Assert.Null(rows[1].SourceName);
        Assert.Equal(["Microsoft.WindowsCalculator_8wekyb3d8bbwe"], rows[2].PackageFamilyNames);
    }

    [Fact]
    public void Chocolatey_lines_give_the_asked_column_by_id()
    {
        Assert.Equal("2.1", InstalledAppLists.ParseChoco("git|2.0|2.1|false\nnotice without bars\n", column: 2)["GIT"]);
        Assert.Empty(InstalledAppLists.ParseChoco(null));
    }
}
