using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>
/// An action that applies a setting to the state its label names.
/// </summary>
public sealed record ApplyAction(
    string SettingId,
    LocKey StateLabel,
    bool Force = false,
    bool IsReset = false);
