namespace Jaltanix.UI.Features.Common.Helpers;

/// <summary>
/// Drives a remembered scroll offset back to its target, once per rendered frame.
/// </summary>
/// <remarks>
/// A lazily laid out panel measures against whatever offset it was last handed and
/// clamps it back while the extent is growing towards its real size, so a single
/// offset change mostly does nothing: the restore only stops when the extent holds
/// still, the target is reachable, or too many frames have passed.
/// <para>
/// <see cref="CausedOffset"/> reports whether an offset is one this restore wrote,
/// so the scroller's own view-change notifications — the clamp and the relayout as
/// the extent grows — are not taken for a scroll by the user.
/// </para>
/// </remarks>
internal sealed class ScrollRestore(double target, double startOffset)
{
    /// <summary>
    /// NaN never equals a height, so the first frame never counts as still.
    /// </summary>
    double _lastScrollable = double.NaN;
    int _frames;
    int _stillFrames;

    /// <summary>
    /// The starting offset is included so the viewer reporting where it already is does not stop
    /// the restore.
    /// </summary>
    readonly List<double> _offsets = [startOffset];

    /// <summary>
    /// The restore stops once the scrollable height has been still for this many frames.
    /// </summary>
    internal const int SettleFrames = 5;

    /// <summary>A safety net: a view whose extent never stops changing still stops.</summary>
    internal const int MaxFrames = 60;

    /// <summary>The offset the scroller should be rendered with for this frame.</summary>
    /// <param name="scrollable">The scroller's current scrollable height.</param>
    public double NextOffset(double scrollable)
    {
        _frames++;
        // A scrollable height of zero is never counted as still, since the content has not been
        // measured yet.
        _stillFrames = scrollable > 0 && scrollable == _lastScrollable ? _stillFrames + 1 : 0;
        _lastScrollable = scrollable;

        // The restore is done once the target fits, the extent has stopped changing, or the frame
        // cap is reached.
        IsDone = scrollable >= target || _stillFrames >= SettleFrames || _frames >= MaxFrames;

        // For example, a target of 800 with 500 scrollable gives 500 this frame. The target is
        // tried again as the extent grows.
        var offset = Math.Clamp(target, 0, Math.Max(0, scrollable));
        // Every offset written is recorded so that CausedOffset can recognise each of them later.
        _offsets.Add(offset);
        return offset;
    }

    /// <summary>The offset this restore is currently trying for.</summary>
    public double Target => target;

    /// <summary>True once the target has been reached, or the restore has stopped waiting for it.</summary>
    public bool IsDone { get; private set; }

    /// <summary>True when a view change whose offset this restore wrote is being reported.</summary>
    public bool CausedOffset(double offset) =>
        _offsets.Exists(o => Math.Abs(o - offset) < 1);
}
