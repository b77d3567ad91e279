namespace Jaltanix.UI.Features.Common.Models;

/// <summary>One section of a section page, and the catalog feature that fills it.</summary>
public record SectionInfo(string Key, string FeatureId);
