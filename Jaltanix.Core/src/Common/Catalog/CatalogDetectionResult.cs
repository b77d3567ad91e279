using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>
/// What detecting one setting on this machine found: the state it counts as being in (null when
/// none can be told) and whether its values matched that state or only fell back to it.
/// </summary>
public sealed record CatalogDetectionResult(LocKey? State, SettingDetectionOutcome Outcome);
