namespace Jaltanix.Core.Features.WimUtil.Models;

/// <summary>One cumulative update offered for a build in the update list.</summary>
public sealed record WindowsUpdate;
