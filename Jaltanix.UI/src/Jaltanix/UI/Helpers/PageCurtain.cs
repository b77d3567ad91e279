using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Helpers;
using Jaltanix.UI.Features.Common.Interfaces;

namespace Jaltanix.UI.Helpers;

/// <summary>
/// Hides the frame behind the rocket loader while a cold page is being built, and shows it again once
/// the page is ready and has rendered. The frame must go back to full opacity wherever the navigation
/// ends, or the next page shows up transparent and hit-test disabled.
/// </summary>
internal sealed class PageCurtain
{
    private static readonly TimeSpan ReadyTimeout = TimeSpan.FromSeconds(15);

    private readonly Frame _frame;
    private readonly RocketLoader _loader;
    private readonly ILogService _logService;
    private int _navigation;
    private readonly ColdPages _coldPages = new();

    public PageCurtain(Frame frame, RocketLoader loader, ILogService logService)
    {
        _frame = frame;
        _loader = loader;
        _logService = logService;
        _frame.Navigated += OnNavigated;
    }

    /// <summary>A revisited page is not rebuilt, so there is nothing to hide it for.</summary>
    public Task NavigateAsync(string tag, Action navigate)
    {
        // Each call takes a new number. A later NavigateAsync or Cancel raises it, so an older
        // pending build neither navigates nor reveals.
        int navigation = ++_navigation;
        // Reveal here also lifts a curtain left behind by a superseded cold navigation.
        if (!_coldPages.IsCold(tag))
        {
            navigate();
            Reveal();
            return Task.CompletedTask;
        }

        Cover();

        // Continuations run asynchronously so that a caller awaiting this task does not run inline
        // inside TrySetResult, in the middle of the build.
        var opened = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        OpenBehindCurtainAsync(navigation, navigate, opened)
            .FireAndForget(_logService, nameof(NavigateAsync));
        // The task ends once the frame has the page, not once the page is visible.
        return opened.Task;
    }

    private async Task OpenBehindCurtainAsync(int navigation, Action navigate, TaskCompletionSource opened)
    {
        try
        {
            // Two frames, so the hidden frame is on screen before the page starts building.
            await RenderFrames.NextAsync();
            await RenderFrames.NextAsync();
            // Abandoned while the frames went by.
            if (navigation != _navigation)
                return;

            navigate();
            opened.TrySetResult();

            // A page that says when it is ready is waited for, but not forever.
            if (_frame.Content is IPageReadiness entering)
                await Task.WhenAny(entering.WhenReadyAsync(), Task.Delay(ReadyTimeout));

            // Let the built page lay out and render before it is shown.
            await RenderFrames.NextAsync();
            await RenderFrames.NextAsync();
        }
        finally
        {
            // This sits in finally so the returned task completes even when navigate throws or the
            // navigation is abandoned. A second TrySetResult does nothing.
            opened.TrySetResult();

            // A newer navigation owns the curtain now; leave it to that one.
            if (navigation == _navigation)
                Reveal();
        }
    }

    /// <summary>For a navigation that never arrives: no page to build, nothing to wait for.</summary>
    public void Cancel()
    {
        // Raising the number makes a pending build stop before it navigates and skip its own
        // Reveal.
        _navigation++;
        Reveal();
    }

    /// <summary>
    /// A page type with no tag in the map passes null.
    /// </summary>
    private void OnNavigated(object sender, NavigationEventArgs e) =>
        _coldPages.Arrived(NavigationRouter.PageTypeNameToTag.GetValueOrDefault(e.SourcePageType.Name));

    private void Cover()
    {
        _frame.Opacity = 0;
        _frame.IsHitTestVisible = false;
        _loader.IsActive = true;
    }

    private void Reveal()
    {
        _frame.Opacity = 1;
        _frame.IsHitTestVisible = true;
        _loader.IsActive = false;
    }
}
