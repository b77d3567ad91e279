namespace Jaltanix.UI.Features.Common.Interfaces;

/// <summary>The view model of one feature's settings (a section of a section page).</summary>
public interface ISettingsFeatureViewModel
{
    /// <summary>The catalog feature whose settings it shows.</summary>
    string FeatureId { get; }
}
