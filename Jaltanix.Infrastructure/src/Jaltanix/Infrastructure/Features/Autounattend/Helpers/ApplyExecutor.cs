/*
 * Runs every op of an ApplyPlan against an IStateWriter and reports which ones failed. Execute
 * takes the sync ops first and then the async ones, each in plan order. Run hands each op to the
 * one writer member that matches its type, and that member's bool result decides success. A false
 * result or an exception adds a Describe text to the failure list and does not stop the loop. The
 * list ends up in an ApplyResult, which counts as a full success only when the list is empty.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Infrastructure.Features.Common.Catalog;

namespace Jaltanix.Infrastructure.Features.Autounattend.Helpers;

/// <summary>Runs a plan's ops through a state writer.</summary>
internal static class ApplyExecutor
{
    /// <summary>
    /// Runs the sync ops, then the async ones. A failed or throwing op is recorded and the rest
    /// still run.
    /// </summary>
    public static ApplyResult Execute(ApplyPlan plan, IStateWriter writer)
    {
        // Failure descriptions are added in the order the ops run.
        var failures = new List<string>();
        // Concat puts every sync op before every async op.
        foreach (var op in plan.SyncOps.Concat(plan.AsyncOps))
        {
            try
            {
                // A false result records only the description, with no message. For example, a
                // RegistryWriteOp at HKCU\X whose ValueName is V is recorded as "write HKCU\X\V".
                // TaskSetOp, PowerCfgSetOp and SlideshowSetOp are recorded by their type name
                // alone.
                if (!Run(op, writer)) failures.Add(Describe(op));
            }
            catch (Exception ex)
            {
                // An op type that Run does not handle throws NotSupportedException. It is recorded
                // here like any other exception, so the remaining ops still run.
                failures.Add($"{Describe(op)}: {ex.Message}");
            }
        }
        return new ApplyResult(failures);
    }

    /// <summary>
    /// The result is whatever the chosen writer member returns; Run never reports failure for an op
    /// itself.
    /// </summary>
    private static bool Run(ApplyOp op, IStateWriter writer) => op switch
    {
        RegistryWriteOp o => writer.WriteRegistry(o.Target, o.Path, o.Value),
        RegistryDeleteOp o => writer.DeleteRegistry(o.Target, o.Path),
        RegistryEnsureKeyOp o => writer.EnsureRegistryKey(o.Target, o.Path),
        RegistryBitSetOp o => writer.SetRegistryBit(o.Target, o.Path, o.ByteIndex, o.BitMask, o.Set),
        RegistryByteSetOp o => writer.SetRegistryByte(o.Target, o.Path, o.ByteIndex, o.Value),
        RegistryStringFlagSetOp o => writer.SetRegistryStringFlag(o.Target, o.Path, o.FlagMask, o.AbsentBase, o.Set),
        RegistryListItemSetOp o => writer.SetRegistryListItem(o.Target, o.Path, o.Prefix, o.Item, o.Present),
        RegistryCompositeSetOp o => writer.SetRegistryComposite(o.Target, o.Path, o.CompositeKey, o.SubValue),
        RegistryPerSubkeyWriteOp o => writer.WriteRegistryPerSubkey(o.Target, o.ParentPath, o.Value!),
        RegistryPerSubkeyDeleteOp o => writer.DeleteRegistryPerSubkey(o.Target, o.ParentPath),
        TaskSetOp o => writer.SetTask(o.Target, o.Enabled),
        PowerCfgSetOp o => writer.WritePowerCfgValue(o.Target, o.Context, o.Value),
        SlideshowSetOp o => writer.SetSlideshow(o.Target, o.Folder),
        EffectOp o => writer.RunEffect(o.Effect),
        _ => throw new NotSupportedException($"No writer member for {op.GetType().Name}"),
    };

    /// <summary>The op kind and the place it writes, for logs.</summary>
    private static string Describe(ApplyOp op) => op switch
    {
        RegistryWriteOp o => $@"write {o.Path}\{o.Target.ValueName}",
        RegistryDeleteOp o => $@"delete {o.Path}\{o.Target.ValueName}",
        RegistryEnsureKeyOp o => $"create {o.Path}",
        RegistryBitSetOp o => $@"set bit {o.Path}\{o.Target.ValueName}",
        RegistryByteSetOp o => $@"set byte {o.Path}\{o.Target.ValueName}",
        RegistryStringFlagSetOp o => $@"set flag {o.Path}\{o.Target.ValueName}",
        RegistryListItemSetOp o => $@"set list item {o.Path}\{o.Target.ValueName}",
        RegistryCompositeSetOp o => $@"set {o.CompositeKey} in {o.Path}\{o.Target.ValueName}",
        RegistryPerSubkeyWriteOp o => $@"write {o.ParentPath}\*\{o.Target.ValueName}",
        RegistryPerSubkeyDeleteOp o => $@"delete {o.ParentPath}\*\{o.Target.ValueName}",
        EffectOp o => $"run {o.Effect.GetType().Name}",
        _ => op.GetType().Name,
    };
}

/// <summary>The failed ops of one run, described; none means every op succeeded.</summary>
internal sealed record ApplyResult(IReadOnlyList<string> Failures)
{
    /// <summary>
    /// An empty plan produces no failures, so it counts as succeeded.
    /// </summary>
    public bool AllSucceeded => Failures.Count == 0;
}
