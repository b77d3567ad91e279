/*
 * Reports whether the firmware Secure Boot revocation list, the dbx variable, contains the PCA
 * 2011 certificate name: true if found, false if the list was read without it, null if it could
 * not be read. The read starts with a 64 KiB buffer and doubles it while the call reports the
 * buffer too small.
 */
using System.Runtime.InteropServices;
using System.Text;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Infrastructure.Features.Common.Utilities;
using Windows.Win32;
using Windows.Win32.Foundation;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

internal sealed class FirmwareSecureBootDatabase(ILogService logService) : ISecureBootDatabase
{
    private const string ImageSecurityDatabase = "{d719b2cb-3d3a-4596-a3bc-dad00e67656f}"; // EFI_IMAGE_SECURITY_DATABASE_GUID
    /// <summary>
    /// Caps the growth: after failed reads at 64, 128, 256, 512 and 1024 KiB the method gives up.
    /// </summary>
    private const int MaxDatabaseBytes = 1024 * 1024;

    /// <summary>
    /// Matched as a raw ASCII byte run anywhere in the variable, not by parsing signature entries.
    /// </summary>
    private static readonly byte[] Pca2011Name = Encoding.ASCII.GetBytes("Microsoft Windows Production PCA 2011");

    public unsafe bool? RevokesPca2011()
    {
        ProcessPrivilege.Enable("SeSystemEnvironmentPrivilege");
        var buffer = new byte[64 * 1024];
        uint length;
        do
        {
            fixed (byte* data = buffer)
            {
                length = PInvoke.GetFirmwareEnvironmentVariableEx(
                    "dbx", ImageSecurityDatabase, data, (uint)buffer.Length, null);
            }

            if (length > 0)
            {
                return buffer.AsSpan(0, (int)length).IndexOf(Pca2011Name) >= 0;
            }

            var error = (WIN32_ERROR)Marshal.GetLastWin32Error();
            if (error != WIN32_ERROR.ERROR_INSUFFICIENT_BUFFER || buffer.Length >= MaxDatabaseBytes)
            {
                logService.LogInformation(
                    $"No Secure Boot dbx to read: {error}");
                return null;
            }

            buffer = new byte[buffer.Length * 2];
        } while (true);
    }
}
