namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>
/// An app's identity inside a Microsoft Store catalog: its product id plus the
/// package's family name.
/// </summary>
public sealed record StoreCatalogApp(string StoreId, string FamilyName);

/// <summary>
/// A Microsoft Store installation's update state: the version of the installed
/// package and the available one.
/// </summary>
public sealed record StoreCatalogUpdate(string InstalledVersion, string AvailableVersion);
