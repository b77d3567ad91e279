using System.ComponentModel;
using System.Runtime.InteropServices;
using Windows.Win32;
using Windows.Win32.Security;

namespace Jaltanix.Infrastructure.Features.Common.Utilities;

/// <summary>
/// Turns on privileges the process token holds but has disabled. A privilege the token does not
/// hold at all is not an error here: the call that needs it fails and reports that itself.
/// </summary>
internal static class ProcessPrivilege
{
    /// <summary>Enables a privilege for the rest of the process's life.</summary>
    public static void Enable(string name) => Set(name, enable: true);

    /// <summary>
    /// Enables privileges until the returned scope is disposed; then each one that was off before
    /// is turned off again.
    /// </summary>
    public static IDisposable Hold(params string[] names)
    {
        var turnedOn = names.Where(name => !Set(name, enable: true)).ToList();
        return new Scope(turnedOn);
    }

    /// <summary>Sets one privilege and returns whether it was enabled before.</summary>
    private static unsafe bool Set(string name, bool enable)
    {
        if (!PInvoke.LookupPrivilegeValue(null!, name, out var luid))
            throw new Win32Exception(Marshal.GetLastWin32Error());
        if (!PInvoke.OpenProcessToken(PInvoke.GetCurrentProcess_SafeHandle(),
                TOKEN_ACCESS_MASK.TOKEN_ADJUST_PRIVILEGES | TOKEN_ACCESS_MASK.TOKEN_QUERY, out var token))
            throw new Win32Exception(Marshal.GetLastWin32Error());

        using (token)
        {
            var state = new TOKEN_PRIVILEGES { PrivilegeCount = 1 };
            state.Privileges[0] = new LUID_AND_ATTRIBUTES
            {
                Luid = luid,
                Attributes = enable ? TOKEN_PRIVILEGES_ATTRIBUTES.SE_PRIVILEGE_ENABLED : 0,
            };
            TOKEN_PRIVILEGES previous;
            uint length;
            if (!PInvoke.AdjustTokenPrivileges(token, false, &state, (uint)sizeof(TOKEN_PRIVILEGES), &previous, &length))
                throw new Win32Exception(Marshal.GetLastWin32Error());

            // The previous state lists the privilege only when the call changed it, so an empty
            // list means it already was as asked (or is not held: ERROR_NOT_ALL_ASSIGNED).
            return previous.PrivilegeCount == 0
                ? enable
                : (previous.Privileges[0].Attributes & TOKEN_PRIVILEGES_ATTRIBUTES.SE_PRIVILEGE_ENABLED) != 0;
        }
    }

    private sealed class Scope(List<string> turnedOn) : IDisposable
    {
        public void Dispose()
        {
            foreach (var name in turnedOn)
                Set(name, enable: false);
            turnedOn.Clear();
        }
    }
}
