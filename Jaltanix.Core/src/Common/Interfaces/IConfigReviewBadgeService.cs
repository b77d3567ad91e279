namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>
/// The review badges a section page shows in review mode. Section pages take it; none of them reads
/// a badge from it (review shows on the cards themselves).
/// </summary>
public interface IConfigReviewBadgeService;
