using Microsoft.UI.Xaml.Media;

namespace Jaltanix.UI.Features.Common.Utilities;

/// <summary>How command and log lines are drawn.</summary>
internal static class TerminalLineRenderer
{
    /// <summary>A fixed-width face, so columns of output line up. Created on first use, on the UI thread.</summary>
    public static FontFamily MonoFont { get; } = new("Cascadia Mono, Consolas, Courier New");
}
