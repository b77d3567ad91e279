using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.UI.Features.WimUtil.Models;

/// <summary>A boot-manager selection plus the text shown for it.</summary>
public sealed record BootManagerChoice(BootManager Value, string DisplayText);
