using System.Collections.Generic;

namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>
/// A cross-source package search result. When <see cref="SearchedChocolatey"/> is
/// false, Chocolatey was not searched.
/// </summary>
public sealed record PackageSearchResult(IReadOnlyList<ItemDefinition> Items, bool SearchedChocolatey);
