using Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet.Utilities;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class WinGetManifestTests
{
    [Fact]
    public void A_zipped_portable_reads_its_nested_files_and_codes()
    {
        var manifest = WinGetManifest.TryRead("""
            PackageIdentifier: Foo.Tool
            PackageVersion: 1.10
            PackageName: Foo Tool
            InstallerType: exe
            Installers:
            - Architecture: x64
              InstallerType: zip
              NestedInstallerType: portable
              NestedInstallerFiles:
              - RelativeFilePath: bin\foo.exe
                PortableCommandAlias: foo
              InstallerSuccessCodes: [1223]
            ManifestType: singleton
            """);

        Assert.NotNull(manifest);
        // The installer's own type wins over the one at the top.
        Assert.Equal("zip", manifest.InstallerType);
        Assert.True(manifest.IsPortable);
        Assert.False(manifest.IsPackaged);
        Assert.Equal("1.10", manifest.DisplayVersion);
        var nested = Assert.Single(manifest.NestedInstallerFiles!);
        Assert.Equal((@"bin\foo.exe", "foo"), (nested.RelativeFilePath, nested.PortableCommandAlias));
        Assert.Equal([0, 3010, 1223], manifest.SuccessCodes);
    }

    [Fact]
    public void Command_lines_follow_the_installer_type()
    {
        var msi = WinGetManifest.TryRead("InstallerType: msi\nInstallerSwitches:\n  Custom: ADDLOCAL=ALL");
        var exe = WinGetManifest.TryRead("InstallerType: exe");

        Assert.Equal(("msiexec.exe", @"/i ""C:\a.msi"" /quiet /norestart ADDLOCAL=ALL"), msi!.CommandFor(@"C:\a.msi"));
        // A plain exe has no silent switch unless the manifest names one.
        Assert.Null(exe!.CommandFor(@"C:\a.exe"));
        Assert.Null(WinGetManifest.TryRead("- not\n- a mapping"));
    }
}
