/*
 * Writes tagged memory snapshots through the five-argument-free Log(string) and Log(string, int)
 * calls: a minute timer on the window's dispatcher queue, one line per navigation plus a second
 * one two seconds after the new page raises Loaded, and one line on each mode or review change.
 * Attach must run with diagnostics on before the timer starts or visual tree counting can work.
 * Visual tree type counts are gathered by VisualTypeCounts and turned into a ranked line by
 * FormatCounts. Exit and section snapshots ask for a longer type list than the other events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Helpers;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// Diagnostics-only memory measurement, enabled by <see cref="LaunchOptions.Diagnostics"/>.
/// Writes periodic snapshots to the log, plus snapshots on navigation, after each page loads,
/// and on mode and review changes.
/// </summary>
public sealed partial class MemoryDiagnostics
{
    /// <summary>
    /// Period of the "tick" snapshots that Attach starts.
    /// </summary>
    private static readonly TimeSpan SampleInterval = TimeSpan.FromMinutes(1);
    private const double MegaByte = 1024.0 * 1024.0;
    /// <summary>
    /// Number of type counts passed to Log for ordinary events; exit and section snapshots pass
    /// TopTypesOnExit instead.
    /// </summary>
    private const int TopTypes = 8;
    private const int TopTypesOnExit = 30;

    private readonly ILogService _logService;
    private readonly LaunchOptions _launch;
    private readonly IApplicationModeService _modeService;
    private readonly IConfigReviewModeService _reviewModeService;
    private readonly NativeMemoryBreakdown _native = new();

    /// <summary>
    /// Set only by Attach when diagnostics are on; while it is null, VisualTypeCounts returns null.
    /// </summary>
    private Window? _window;
    private DispatcherQueueTimer? _sampleTimer;
    private TimeSpan _cpuAtLastLine;
    private TimeSpan _uptimeAtLastLine;

    public MemoryDiagnostics(
        ILogService logService,
        LaunchOptions launch,
        IApplicationModeService modeService,
        IConfigReviewModeService reviewModeService)
    {
        // The mode and review handlers below are attached whether or not diagnostics are enabled,
        // and nothing here detaches them.
        _logService = logService;
        _launch = launch;
        _modeService = modeService;
        _reviewModeService = reviewModeService;

        // Mode changes and review flips unload most of the UI at once; logging them makes
        // switch-to-switch comparisons straightforward.
        _modeService.ModeChanged += (_, _) => Log($"mode {_modeService.CurrentMode}");
        _reviewModeService.ReviewModeChanged += (_, _) =>
            Log("review " + (_reviewModeService.IsInReviewMode ? "enter" : "exit"));
    }

    public void Attach(Window window)
    {
        // With diagnostics off, no window is kept and no timer starts, so only explicit calls
        // produce log lines.
        if (!_launch.Diagnostics)
            return;

        _window = window;

        // The timer comes from the window's dispatcher queue, so each tick runs on the UI thread,
        // where VisualTypeCounts is allowed to walk the tree.
        _sampleTimer = window.DispatcherQueue.CreateTimer();
        _sampleTimer.Interval = SampleInterval;
        _sampleTimer.Tick += (_, _) => Log("tick");
        _sampleTimer.Start();
    }

    public void LogNavigation(Page page)
    {
        // The page is registered with the live-instance tracker before the flag check, so this
        // also happens with diagnostics off.
        if (page != null)
            LiveInstanceTracker.Shared.RegisterOnce(page);

        Log("nav " + (page?.GetType().Name ?? "none"));

        if (page == null || !_launch.Diagnostics)
            return;

        // A snapshot right after navigation still includes the previous page; a second one
        // once the new page has loaded shows what it retains.
        void AfterLoad(object sender, RoutedEventArgs _)
        {
            // Unsubscribing first makes the handler run once per navigation, even if the page
            // raises Loaded again later.
            page.Loaded -= AfterLoad;
            LogLoadedPageAsync(page).FireAndForget(_logService);
        }
        page.Loaded += AfterLoad;
    }

    private async Task LogLoadedPageAsync(Page page)
    {
        await Task.Delay(TimeSpan.FromSeconds(2));
        Log("page " + page.GetType().Name);
    }

    public void LogExit() => Log("exit", TopTypesOnExit);

    public void LogSection(string sectionKey) => Log("section " + sectionKey, TopTypesOnExit);

    public void Log(string eventName) => Log(eventName, TopTypes);

    /// <summary>
    /// Example: counts {Grid=5, Border=5, TextBlock=2} with top 2 give "total=12 Border=5 Grid=5".
    /// Equal counts are ordered by ordinal name, which puts Border before Grid.
    /// </summary>
    internal static string FormatCounts(IReadOnlyDictionary<string, int> counts, int top)
    {
        IEnumerable<string> lines = counts
            .OrderByDescending(c => c.Value)
            .ThenBy(c => c.Key, StringComparer.Ordinal)
            .Take(top)
            .Select(c => $"{c.Key}={c.Value}");
        // total sums every count, not only the ones listed.
        return string.Join(' ', lines.Prepend($"total={counts.Values.Sum()}"));
    }

    private Dictionary<string, int>? VisualTypeCounts()
    {
        var root = _window?.Content?.XamlRoot;
        // Returns null when there is no window, content or XamlRoot, and when called off the
        // window's UI thread, because the visual tree may only be read there.
        if (root is null || _window!.DispatcherQueue.HasThreadAccess is false)
            return null;

        var counts = new Dictionary<string, int>(StringComparer.Ordinal);
        CountTypes(_window.Content!, counts);
        // Open popups are not reached from the window content, so their children are walked
        // separately and added into the same dictionary.
        foreach (var popup in VisualTreeHelper.GetOpenPopupsForXamlRoot(root))
        {
            if (popup.Child is { } child)
                CountTypes(child, counts);
        }
        return counts;
    }

    private static void CountTypes(DependencyObject element, Dictionary<string, int> counts)
    {
        // Keyed by short type name, so types with the same name from different namespaces share
        // one count.
        string name = element.GetType().Name;
        counts[name] = counts.GetValueOrDefault(name) + 1;

        // Depth-first recursion, so the stack depth follows the visual tree depth.
        int children = VisualTreeHelper.GetChildrenCount(element);
        for (int i = 0; i < children; i++)
            CountTypes(VisualTreeHelper.GetChild(element, i), counts);
    }
}
