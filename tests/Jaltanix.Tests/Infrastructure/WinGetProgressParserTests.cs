using Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet.Utilities;
using Xunit;
using static Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet.Utilities.WinGetProgressParser;

namespace Jaltanix.Tests.Infrastructure;

public class WinGetProgressParserTests
{
    [Fact]
    public void Winget_lines_give_their_phase_and_percent()
    {
        Assert.Equal(new WinGetProgressInfo(WinGetPhase.Found, null), ParseLine("Found 7-Zip [7zip.7zip] Version 24.09"));
        // Byte counts are the download bar: 12 of 48 MB is a quarter.
        Assert.Equal(new WinGetProgressInfo(WinGetPhase.Downloading, 25), ParseLine("  12.0 MB / 48.0 MB"));
        Assert.Equal(new WinGetProgressInfo(WinGetPhase.Installing, 40), ParseLine("  40%"));
        Assert.Equal(new WinGetProgressInfo(WinGetPhase.Complete, null), ParseLine("Successfully installed"));
        Assert.Null(ParseLine("This application is licensed to you by its owner."));
    }
}
