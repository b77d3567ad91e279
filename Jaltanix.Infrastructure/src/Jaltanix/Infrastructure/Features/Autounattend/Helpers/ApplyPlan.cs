using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Infrastructure.Features.Common.Catalog;

namespace Jaltanix.Infrastructure.Features.Autounattend.Helpers;

/// <summary>
/// A setting's ops split by how they run: SyncOps write state directly; AsyncOps are the effects
/// that spawn PowerShell or import a .reg payload, which belong on a background queue.
/// </summary>
internal sealed record ApplyPlan(IReadOnlyList<ApplyOp> SyncOps, IReadOnlyList<ApplyOp> AsyncOps)
{
    /// <summary>Both lists keep the order the ops came in.</summary>
    public static ApplyPlan From(IReadOnlyList<ApplyOp> ops) => new(
        ops.Where(op => !IsAsync(op)).ToList(),
        ops.Where(IsAsync).ToList());

    private static bool IsAsync(ApplyOp op) => op is EffectOp { Effect.IsAsyncIo: true };
}
