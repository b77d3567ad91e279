using FluentIcons.Common;

namespace Jaltanix.UI.Features.Common.Helpers;

/// <summary>The chevron of an expandable card: up while open, down while closed.</summary>
public static class ExpandChevron
{
    public static Icon For(bool isExpanded) => isExpanded ? Icon.ChevronUp : Icon.ChevronDown;
}
