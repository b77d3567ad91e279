using FluentIcons.Common;

namespace Jaltanix.UI.Features.SoftwareApps.ViewModels;

/// <summary>
/// A named, icon-headed group of catalog apps.
/// </summary>
public record AppCategory(
	string GroupName,
	string DisplayName,
	Icon SectionIcon,
	IReadOnlyList<AppItemViewModel> Apps
)
{
	/// <summary>
	/// Whether a rebuilt category list is layout-identical to the current one, compared by
	/// group name, display name and the sequence of apps in each category.
	/// </summary>
	public static bool SameLayout(
		IReadOnlyList<AppCategory> current,
		IReadOnlyList<AppCategory> rebuilt
	)
	{
		// Zip stops at the shorter list, so the count check keeps extra trailing categories from
		// passing as equal. Apps must match in order; SectionIcon is not compared.
		return current.Count == rebuilt.Count
			&& current
				.Zip(rebuilt)
				.All(pair =>
					pair.First.GroupName == pair.Second.GroupName
					&& pair.First.DisplayName == pair.Second.DisplayName
					&& pair.First.Apps.SequenceEqual(pair.Second.Apps)
				);
	}

	/// <summary>
	/// The formatted label used when the category is rendered as text.
	/// </summary>
	public override string ToString() => DisplayName;
}
