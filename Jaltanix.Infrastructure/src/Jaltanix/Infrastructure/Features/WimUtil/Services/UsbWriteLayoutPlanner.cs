namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// The byte totals each partition must hold.
/// </summary>
internal readonly record struct UsbWriteLayout(long BootBytes, long InstallBytes);

/// <summary>
/// Splits a prepared media tree across the two partitions a Jaltanix-written drive has.
///
/// The FAT32 boot partition takes only the boot manager files, the answer file, <c>sources\boot.wim</c> and the
/// <c>boot</c> and <c>efi</c> folders. The NTFS installer partition takes everything except <c>efi\boot</c>.
///
/// Keeping this free of OS calls lets the size arithmetic be tested without a drive.
/// </summary>
internal static class UsbWriteLayoutPlanner
{
    /// <summary>
    /// The size of the FAT32 boot partition: 2 GB.
    /// </summary>
    internal const long BootPartitionBytes = 2L * 1024 * 1024 * 1024;

    /// <summary>
    /// Totals the file sizes each partition must hold, by relative path.
    /// </summary>
    internal static UsbWriteLayout Plan(IReadOnlyDictionary<string, long> sizeByRelativePath)
    {
        // A file can count toward both totals. For example, a 600 MB sources\boot.wim adds 600 MB
        // to each, while efi\boot files count only for the boot partition.
        long boot = 0, install = 0;
        foreach (var (relativePath, length) in sizeByRelativePath)
        {
            if (IsOnBootPartition(relativePath))
                boot += length;
            if (!IsLeftOffInstallPartition(relativePath))
                install += length;
        }
        return new UsbWriteLayout(boot, install);
    }

    /// <summary>True for every file the boot partition holds: the boot manager files, the answer file,
    /// boot.wim and the boot and efi folders.</summary>
    internal static bool IsOnBootPartition(string relativePath) =>
        relativePath.Equals("bootmgr", StringComparison.OrdinalIgnoreCase)
        || relativePath.Equals("bootmgr.efi", StringComparison.OrdinalIgnoreCase)
        || relativePath.Equals("bootmgfw.efi", StringComparison.OrdinalIgnoreCase)
        || relativePath.Equals("autounattend.xml", StringComparison.OrdinalIgnoreCase)
        || relativePath.Equals("sources", StringComparison.OrdinalIgnoreCase)
        || relativePath.Equals(@"sources\boot.wim", StringComparison.OrdinalIgnoreCase)
        || IsIn(relativePath, "boot")
        || IsIn(relativePath, "efi");

    /// <summary>True for the <c>efi\boot</c> folder, which stays off the installer partition.</summary>
    internal static bool IsLeftOffInstallPartition(string relativePath) => IsIn(relativePath, @"efi\boot");

    /// <summary>
    /// The required backslash stops partial names from matching: "bootmgr" is not in "boot", and
    /// "efi\bootx" is not in "efi\boot". Paths must use backslashes, because forward slashes never
    /// match.
    /// </summary>
    private static bool IsIn(string relativePath, string folder) =>
        relativePath.Equals(folder, StringComparison.OrdinalIgnoreCase)
        || relativePath.StartsWith(folder + @"\", StringComparison.OrdinalIgnoreCase);
}
