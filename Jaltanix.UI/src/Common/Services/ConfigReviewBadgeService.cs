using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>The review badges of the section pages; the interface asks nothing of it yet.</summary>
public sealed class ConfigReviewBadgeService : IConfigReviewBadgeService;
