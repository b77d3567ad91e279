using System.ComponentModel;
using System.Diagnostics;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>Restarts or refreshes the shell of this session, so changed shell settings show.</summary>
internal sealed class ExplorerRestartService(ILogService log) : IExplorerRestartService
{
    private static readonly HWND Broadcast = (HWND)0xffff;

    /// <summary>
    /// Ends Explorer in this session only. Windows starts the shell again by itself; it is started
    /// here only when it has not come back within five seconds.
    /// </summary>
    public async Task<OperationResult> RestartAsync()
    {
        try
        {
            foreach (var explorer in Shells())
                using (explorer)
                {
                    explorer.Kill();
                    await explorer.WaitForExitAsync().ConfigureAwait(false);
                }
            for (var waited = 0; waited < 5000 && !IsRunning(); waited += 250)
                await Task.Delay(250).ConfigureAwait(false);
            if (!IsRunning())
                Process.Start(new ProcessStartInfo("explorer.exe") { UseShellExecute = true })?.Dispose();
            return OperationResult.Succeeded();
        }
        catch (Exception ex) when (ex is Win32Exception or InvalidOperationException)
        {
            log.LogError("Could not restart Explorer", ex);
            return OperationResult.Failed(ex.Message, ex);
        }
    }

    public unsafe void BroadcastShellRefresh() =>
        PInvoke.SHChangeNotify(PInvoke.SHCNE_ASSOCCHANGED, PInvoke.SHCNF_IDLIST, null, null);

    public void BroadcastThemeRefresh() => BroadcastSettingChange("ImmersiveColorSet");

    /// <summary>
    /// Tells every top-level window that a group of settings changed ("intl" for the regional
    /// ones); a hung window is skipped rather than waited on.
    /// </summary>
    internal static unsafe void BroadcastSettingChange(string area)
    {
        fixed (char* name = area)
            PInvoke.SendMessageTimeout(Broadcast, PInvoke.WM_SETTINGCHANGE, 0, (LPARAM)(nint)name,
                SEND_MESSAGE_TIMEOUT_FLAGS.SMTO_ABORTIFHUNG, 1000, null);
    }

    private static List<Process> Shells()
    {
        using var self = Process.GetCurrentProcess();
        var shells = new List<Process>();
        foreach (var process in Process.GetProcessesByName("explorer"))
            if (process.SessionId == self.SessionId) shells.Add(process);
            else process.Dispose();
        return shells;
    }

    private static bool IsRunning()
    {
        var shells = Shells();
        shells.ForEach(p => p.Dispose());
        return shells.Count > 0;
    }
}
