namespace Jaltanix.UI.Helpers;

/// <summary>
/// The back stack for main-window navigation, kept by page tag. It holds at most
/// <see cref="Limit"/> entries and drops the oldest beyond that.
/// </summary>
internal sealed class NavHistory
{
    private const int Limit = 20;

    private readonly List<string> _left = [];
    private string? _current;
    private string? _returningTo;

    public bool CanGoBack => _left.Count > 0;

    /// <summary>Takes the destination. Call <see cref="EndBack"/> once the navigation has worked out.</summary>
    public string? BeginBack()
    {
        // This only peeks. The entry is removed by Arrived when the window reaches it, and
        // otherwise by EndBack.
        var destination = CanGoBack ? _left[^1] : null;
        _returningTo = destination;
        return destination;
    }

    /// <summary>Ends a back step: an entry the arrival has not already taken is dropped.</summary>
    public void EndBack()
    {
        // This is still set only if Arrived never matched the destination. A match has already
        // popped the entry and cleared this field.
        if (_returningTo is not null)
            _left.RemoveAt(_left.Count - 1);
        _returningTo = null;
    }

    /// <summary>Record where the window has settled. A repeat of the current tag is ignored; past the limit the oldest entry goes.</summary>
    public void Arrived(string? tag)
    {
        // A null tag, or arriving again at the current page, leaves the stack unchanged.
        if (tag is null || tag == _current)
            return;

        // A back step pops instead of pushing, so the page being left is not put on the stack.
        if (tag == _returningTo)
        {
            _left.RemoveAt(_left.Count - 1);
            _returningTo = null;
        }
        else if (_current is not null)
        {
            _left.Add(_current);
            // A 21st entry pushes out the oldest, which keeps the stack at Limit (20).
            if (_left.Count > Limit)
                _left.RemoveAt(0);
        }
        _current = tag;
    }
}
