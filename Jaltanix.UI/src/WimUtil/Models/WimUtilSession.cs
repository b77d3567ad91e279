using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.UI.Features.WimUtil.Models;

/// <summary>
/// State of the current session: the working copy, the indexes of the loaded image and how much
/// the session has changed.
/// </summary>
public sealed class WimUtilSession
{
    /// <summary>Directory of the loaded working copy, null when none is loaded.</summary>
    public string? WorkingDirectory { get; set; }

    /// <summary>
    /// Whether the unattend answer file is already built into the working copy.
    /// </summary>
    public bool BuiltIntoImage
    {
        get;
        set
        {
            if (field == value)
            {
                return;
            }

            field = value;
            BuiltIntoImageChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Indexes of the loaded image (empty when none is loaded).</summary>
    public IReadOnlyList<ImageEdition> Editions
    {
        get;
        set
        {
            // There is no equality check here, so every assignment raises EditionsChanged, even an
            // empty list replacing an empty one.
            field = value;
            EditionsChanged?.Invoke(this, EventArgs.Empty);
        }
    } = Array.Empty<ImageEdition>();

    /// <summary>Pending not-yet-saved changes to the session.</summary>
    public ChangeCounts Changes
    {
        get;
        set
        {
            // ChangeCounts is a record, so this compares the three counts by value. Setting equal
            // counts raises no event.
            if (field == value)
            {
                return;
            }

            field = value;
            ChangesChanged?.Invoke(this, EventArgs.Empty);
        }
    } = new(0, 0, 0);

    /// <summary>
    /// Raised synchronously inside the setter, on whichever thread assigned the property.
    /// </summary>
    public event EventHandler? EditionsChanged;
    public event EventHandler? ChangesChanged;
    public event EventHandler? BuiltIntoImageChanged;

    /// <summary>Forgets the working copy and the indexes of the loaded image.</summary>
    public void Reset()
    {
        // WorkingDirectory raises no event. Changes and BuiltIntoImage keep their values.
        WorkingDirectory = null;
        Editions = Array.Empty<ImageEdition>();
    }

    /// <summary>How many changes are pending per area.</summary>
    public sealed record ChangeCounts(int RemovedApps, int InstalledApps, int Settings);
}
