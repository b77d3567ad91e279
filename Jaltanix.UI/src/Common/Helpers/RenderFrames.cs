using Microsoft.UI.Xaml.Media;

namespace Jaltanix.UI.Features.Common.Helpers;

/// <summary>Awaits rendered frames, for work that must wait until layout has reached the screen.</summary>
internal static class RenderFrames
{
    /// <summary>Completes on the next frame the compositor renders. Call on the UI thread.</summary>
    public static Task NextAsync()
    {
        var frame = new TaskCompletionSource();
        void OnRendering(object? sender, object e)
        {
            CompositionTarget.Rendering -= OnRendering;
            frame.TrySetResult();
        }

        CompositionTarget.Rendering += OnRendering;
        return frame.Task;
    }
}
