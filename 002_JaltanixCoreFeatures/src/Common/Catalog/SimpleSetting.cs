namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>
/// The older flat setting shape the privacy catalog is still written in. It has no states or
/// targets, so in the catalog it stands as a Setting with its Id only.
/// </summary>
public sealed record SimpleSetting(
    string Id, string DisplayName, string Description, string FeatureId, string GroupName,
    string[] DetectionSettingIds, string[] Tags, bool ManualDetectionOverride = false)
{
    public static implicit operator Setting(SimpleSetting setting) => new() { Id = setting.Id };
}
