namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>
/// The review badges a section page shows in review mode. Section pages take it; its members come
/// with the config-review job.
/// </summary>
public interface IConfigReviewBadgeService;
