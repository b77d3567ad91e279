using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// The catalog is read for this PC, except while the builder makes an answer file: that sets up a
/// new install, so every setting, answer-file ones included, is offered.
/// </summary>
public sealed class CatalogScopeProvider(IApplicationModeService mode) : ICatalogScopeProvider
{
    public CatalogScope Current =>
        mode.CurrentMode == JaltanixMode.Builder && mode.Target == BuilderTarget.Autounattend
            ? CatalogScope.All
            : CatalogScope.CurrentMachine;
}
