/*
 * Builds a WindowsUpdateList that mixes one sound update with broken ones and checks that
 * WindowsUpdateListValidator keeps only sound updates, under builds that still have some. File
 * makes a catalog-hosted msu whose name embeds the KB, architecture and SHA-1, and the inline
 * comments mark why each other entry fails. Rejections are logged, and a list with another schema
 * number yields nothing.
 */
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.WimUtil.Services;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class WindowsUpdateListValidatorTests
{
    private const string Sha1 = "0123456789abcdef0123456789abcdef01234567";
    private const string Sha256 = "0123456789abcdef0123456789abcdef0123456789abcdef0123456789abcdef";

    /// <summary>
    /// The name follows windows11.0-&lt;kb&gt;-&lt;arch&gt;_&lt;sha1&gt;.msu in lower case, and the
    /// url defaults to the catalog host with the same name, so passing url or arch is how a case
    /// breaks a file.
    /// </summary>
    private static WindowsUpdateFile File(string kb, string role, string arch = "x64", string? url = null)
    {
        var name = $"windows11.0-{kb.ToLowerInvariant()}-{arch}_{Sha1}.msu";
        return new WindowsUpdateFile(name,
            url ?? $"https://catalog.sf.dl.delivery.mp.microsoft.com/filestreamingservice/files/01234567-89ab-cdef-0123-456789abcdef/public/{name}",
            kb, 1000, Sha1, Sha256, role);
    }

    private static WindowsUpdate Update(string kb, params WindowsUpdateFile[] files) => new(kb, 4000, DateTime.Today, files);

    [Fact]
    public void Only_sound_updates_and_builds_with_some_left_are_kept()
    {
        // The checkpoint comes first and the target last, the order a sound update needs.
        var good = Update("KB5000001", File("KB5000000", "checkpoint"), File("KB5000001", "target"));
        var list = new WindowsUpdateList(1, DateTimeOffset.Now,
        [
            new WindowsUpdateBuild(26100, "x64", "24H2",
            [
                good,
                Update("KB5000002", File("KB5000002", "target", url: "https://example.com/x.msu")),   // not the catalog host
                Update("KB5000003", File("KB5000003", "target"), File("KB5000004", "checkpoint")),    // target not last
                Update("KB5000005", File("KB5000005", "target", arch: "arm64")),                     // other architecture
            ]),
            new WindowsUpdateBuild(22631, "x86", "23H2", [good]),                                      // unknown architecture
            new WindowsUpdateBuild(19045, "x64", "22H2", [Update("kb123", File("KB5000009", "target"))]), // nothing left
        ]);
        var log = new FakeLog();

        var kept = WindowsUpdateListValidator.Validate(list, log);

        // Only build 26100 survives: the x86 build is dropped and 19045 loses its one update,
        // leaving it empty.
        Assert.Equal(26100, Assert.Single(kept).Build);
        Assert.Equal(good, Assert.Single(kept[0].Updates));
        // Five rejections logged in all; the count changes if any rejection stops logging or logs
        // twice.
        Assert.Equal(5, log.Lines.Count);
        // Schema 2 is refused: the whole list is dropped, whatever its builds hold.
        Assert.Empty(WindowsUpdateListValidator.Validate(list with { Schema = 2 }, log));
    }
}
