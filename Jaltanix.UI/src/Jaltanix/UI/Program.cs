using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.Windows.AppLifecycle;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Helpers;

namespace Jaltanix.UI;

/// <summary>
/// The program's start. The command line decides whether a window opens at all: the tray host and
/// a lone --maintain run without WinUI; everything else starts the App, which dispatches the rest.
/// </summary>
public static class Program
{
    /// <summary>The key the main app holds while it runs; TrayController hands it to the tray host.</summary>
    internal const string SingleInstanceKey = "Jaltanix-SingleInstance-Key";

    [STAThread]
    public static int Main(string[] args)
    {
        WinRT.ComWrappersSupport.InitializeComWrappers();
        // A line that does not parse starts the plain window, whose log (App) says why.
        var parseErrors = new List<string>();
        LaunchOptions options = LaunchCommandLine.Parse(args, parseErrors.Add);

        if (options.MaintainsAlone)
        {
            TrayHost.RunMaintenance();
            return 0;
        }

        if (options.RunsTrayHost)
        {
            // Only asks whether the main app holds the key; the tray must not take it here.
            TrayHost.Run(() => AppInstance.GetInstances().Any(instance => instance.Key == SingleInstanceKey), options.Maintain);
            return 0;
        }

        // A second start hands its command line to the running app (App's Activated handler) and ends.
        var keyInstance = AppInstance.FindOrRegisterForKey(SingleInstanceKey);
        if (!keyInstance.IsCurrent)
        {
            Task.Run(() => keyInstance.RedirectActivationToAsync(AppInstance.GetCurrent().GetActivatedEventArgs()).AsTask()).Wait();
            return 0;
        }

        Application.Start(callback =>
        {
            SynchronizationContext.SetSynchronizationContext(
                new DispatcherQueueSynchronizationContext(DispatcherQueue.GetForCurrentThread()));
            _ = new App(options, parseErrors);
        });
        return 0;
    }
}
