namespace Jaltanix.UI.Helpers;

/// <summary>
/// Which pages the window has not shown yet this session. Pages are kept once built, so only the
/// first visit builds one.
/// </summary>
internal sealed class ColdPages
{
    private readonly HashSet<string> _built = [];

    public bool IsCold(string tag) => !_built.Contains(tag);

    /// <summary>A page the window arrived at is built from then on; a null tag is a page with no tag.</summary>
    public void Arrived(string? tag)
    {
        if (tag is not null)
            _built.Add(tag);
    }
}
