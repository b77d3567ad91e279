using System.Diagnostics;
using System.Security.Principal;
using Microsoft.Win32;
using Jaltanix.Core.Features.Common.Interfaces;
using Windows.Win32;
using Windows.Win32.System.RemoteDesktop;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// The user signed in to this process's session. When an administrator elevates with their own
/// credentials, Jaltanix runs as that administrator while the settings are meant for the
/// signed-in user.
/// </summary>
internal sealed class InteractiveUserService : IInteractiveUserService
{
    private const string ProfileList = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\ProfileList\";

    private static readonly string CurrentSid = WindowsIdentity.GetCurrent().User!.Value;

    // The user's folders relative to the profile folder, for the folders Jaltanix reads.
    private static readonly Dictionary<Environment.SpecialFolder, string> ProfileRelative = new()
    {
        [Environment.SpecialFolder.UserProfile] = "",
        [Environment.SpecialFolder.LocalApplicationData] = @"AppData\Local",
        [Environment.SpecialFolder.ApplicationData] = @"AppData\Roaming",
        [Environment.SpecialFolder.Programs] = @"AppData\Roaming\Microsoft\Windows\Start Menu\Programs",
        [Environment.SpecialFolder.StartMenu] = @"AppData\Roaming\Microsoft\Windows\Start Menu",
        [Environment.SpecialFolder.Desktop] = "Desktop",
        [Environment.SpecialFolder.DesktopDirectory] = "Desktop",
    };

    private readonly Lazy<string> _sid = new(ReadSessionUserSid);

    public string InteractiveUserSid => _sid.Value;

    public bool IsOtsElevation => !string.Equals(InteractiveUserSid, CurrentSid, StringComparison.OrdinalIgnoreCase);

    public string GetInteractiveUserFolderPath(Environment.SpecialFolder folder)
    {
        if (!IsOtsElevation || !ProfileRelative.TryGetValue(folder, out var relative)
            || Registry.GetValue(ProfileList + InteractiveUserSid, "ProfileImagePath", null) is not string profile)
        {
            return Environment.GetFolderPath(folder);
        }

        return Path.Combine(Environment.ExpandEnvironmentVariables(profile), relative);
    }

    /// <summary>The session's user by name, turned into a SID; this process's own user when the
    /// session has none (as for session 0).</summary>
    private static string ReadSessionUserSid()
    {
        var session = (uint)Process.GetCurrentProcess().SessionId;
        var user = Query(session, WTS_INFO_CLASS.WTSUserName);
        if (string.IsNullOrEmpty(user))
            return CurrentSid;
        try
        {
            var account = new NTAccount(Query(session, WTS_INFO_CLASS.WTSDomainName) ?? string.Empty, user);
            return ((SecurityIdentifier)account.Translate(typeof(SecurityIdentifier))).Value;
        }
        catch (IdentityNotMappedException)
        {
            return CurrentSid;
        }
    }

    private static unsafe string? Query(uint session, WTS_INFO_CLASS info)
    {
        if (!PInvoke.WTSQuerySessionInformation(default, session, info, out var buffer, out _))
            return null;
        try
        {
            return buffer.ToString();
        }
        finally
        {
            PInvoke.WTSFreeMemory(buffer.Value);
        }
    }
}
