/*
 * Turns the program's launch arguments into a LaunchOptions record with System.CommandLine. One
 * static root command holds eleven options. ParseRedirected splits a raw command-line string,
 * drops a leading .exe path and passes the tokens to Parse. Parse sends every parse error to the
 * caller's callback and returns LaunchOptions.None when there is any error. Otherwise it copies
 * each option's value into the record.
 */
using System.CommandLine;
using System.CommandLine.Parsing;

namespace Jaltanix.UI.Helpers;

/// <summary>
/// The launch options as a command line parse: the grammar lives in one place and
/// -help comes from it, and a bad argument is reported by the framework instead of
/// being skipped silently.
/// </summary>
internal static class LaunchCommandLine
{
    /// <summary>
    /// Takes one string; Parse splits it on commas into the InstallApps list.
    /// </summary>
    private static readonly Option<string> InstallApps = new("--install-apps")
    {
        Description = "External Apps ids to install, comma-separated.",
    };
    private static readonly Option<string> InstallFolder = new("--install-folder")
    {
        Description = "A folder of staged installers to run after the apps.",
    };
    /// <summary>
    /// Passed unchanged to InstallOptionsStore.FromArgument, which builds the InstallOptions value.
    /// </summary>
    private static readonly Option<string> InstallOptionsArgument = new("--install-options")
    {
        Description = "How to install those apps, as the answer file wrote it.",
    };
    private static readonly Option<string> ConfigFile = new("--config")
    {
        Description = "A saved .jaltanix config to apply.",
    };
    private static readonly Option<bool> Tray = new("--tray")
    {
        Description = "Wait in the system tray. The sign-in task passes it. With a background job, wait there once it is done.",
    };
    private static readonly Option<bool> Diagnostics = new("--diag")
    {
        Description = "Log memory, CPU time and live-object counts on every navigation, mode change and minute. For performance hunting.",
    };
    private static readonly Option<bool> ExitFromTray = new("--exit")
    {
        Description = "Open the window and close it as its X does, showing the support dialog when it is due. The tray host passes it.",
    };
    private static readonly Option<bool> Maintain = new("--maintain")
    {
        Description = "Remove the kept apps that Windows put back. On its own: no window, then exit. With --tray or --reapply-profile it runs first. The sign-in task passes it.",
    };
    private static readonly Option<string> SwitchProfile = new("--profile")
    {
        Description = "Switch to this saved profile in the background, then exit unless --tray is also given.",
    };
    private static readonly Option<bool> Reapply = new("--reapply-profile")
    {
        Description = "Re-apply the active profile in the background, then exit. The re-apply sign-in task passes it.",
    };
    /// <summary>
    /// The type is a nullable enum, so when the flag is absent CheckAppUpdates stays null rather
    /// than taking a default enum member.
    /// </summary>
    private static readonly Option<AppUpdateCheckLaunch?> CheckAppUpdates = new("--check-app-updates")
    {
        Description = "Check for app updates in the background, then exit unless --tray is also given. The tray passes it.",
    };

    /// <summary>
    /// Only options listed in this initializer are recognized. A token for any other option ends up
    /// as a parse error.
    /// </summary>
    private static readonly RootCommand Root = new("Jaltanix")
    {
        InstallApps, InstallFolder, InstallOptionsArgument, ConfigFile, Tray, Diagnostics,
        ExitFromTray, Maintain, SwitchProfile, Reapply, CheckAppUpdates,
    };

    /// <summary>A command line as the shell redirected it, which may still start with the program path.</summary>
    internal static LaunchOptions ParseRedirected(string commandLine, Action<string> logError)
    {
        // A leading program path is not an option; drop it.
        List<string> args = CommandLineParser.SplitCommandLine(commandLine).ToList();
        // Only the token's suffix is checked, ignoring case. For "C:\Apps\Jaltanix.EXE --tray" the
        // tokens become ["--tray"]. An empty line gives no tokens, so nothing is removed.
        if (args.Count > 0 && args[0].EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
        {
            args.RemoveAt(0);
        }

        return Parse(args.ToArray(), logError);
    }

    internal static LaunchOptions Parse(string[] args, Action<string> logError)
    {
        // This only parses the tokens. No handler runs.
        ParseResult result = Root.Parse(args);
        if (result.Errors.Count > 0)
        {
            foreach (ParseError error in result.Errors)
            {
                // Errors are reported through the callback, and nothing is thrown.
                logError(error.Message);
            }

            // A line that did not parse must not half-apply behind a window that opens anyway.
            return LaunchOptions.None;
        }

        // For "--install-apps a, ,b" the split gives ["a","b"], because blanks are trimmed and
        // empty entries are dropped. Without the option the list is empty. Bool flags that are
        // absent read as false.
        return new LaunchOptions(
            result.GetValue(InstallApps)?.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                ?? [],
            result.GetValue(InstallFolder),
            result.GetValue(ConfigFile))
        {
            StartInTray = result.GetValue(Tray),
            Diagnostics = result.GetValue(Diagnostics),
            ExitFromTray = result.GetValue(ExitFromTray),
            Maintain = result.GetValue(Maintain),
            Profile = result.GetValue(SwitchProfile),
            ReapplyProfile = result.GetValue(Reapply),
            CheckAppUpdates = result.GetValue(CheckAppUpdates),
            InstallOptions = Core.Features.SoftwareApps.Models.InstallOptionsStore.FromArgument(
                result.GetValue(InstallOptionsArgument))
        };
    }
}
