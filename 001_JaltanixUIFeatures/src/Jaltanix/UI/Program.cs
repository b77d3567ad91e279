using System.Diagnostics;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Jaltanix.UI.Helpers;

namespace Jaltanix.UI;

/// <summary>
/// The program's start. The command line decides whether a window opens at all: the tray host and
/// a lone --maintain run without WinUI; everything else starts the App, which dispatches the rest.
/// </summary>
public static class Program
{
    [STAThread]
    public static int Main(string[] args)
    {
        WinRT.ComWrappersSupport.InitializeComWrappers();
        LaunchOptions options = LaunchCommandLine.Parse(args, error => Trace.TraceError(error));

        Application.Start(callback =>
        {
            SynchronizationContext.SetSynchronizationContext(
                new DispatcherQueueSynchronizationContext(DispatcherQueue.GetForCurrentThread()));
            _ = new App(options);
        });
        return 0;
    }
}
