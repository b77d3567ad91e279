namespace Jaltanix.Core.Features.Common.Catalog
{
    /// <summary>
    /// Sets or leaves a flag bit within a registry value that holds its flags as data.
    /// </summary>
    /// <param name="Target">Registry hive.</param>
    /// <param name="Path">Registry subkey path.</param>
    /// <param name="FlagMask">The flag bit to read or modify.</param>
    /// <param name="AbsentBase">The base used when the value is missing or unparseable.</param>
    /// <param name="Set">True to set the bit; false to leave data untouched.</param>
    public sealed record RegistryStringFlagSetOp(
        RegTarget Target, string Path, int FlagMask, int AbsentBase, bool Set) : ApplyOp;

    /// <summary>
    /// Adds or removes one item within a delimited REG_SZ list.
    /// </summary>
    /// <param name="Target">Registry hive.</param>
    /// <param name="Path">Registry subkey path.</param>
    /// <param name="Prefix">The prefix identifying the entry being managed.</param>
    /// <param name="Item">The full delimited entry.</param>
    /// <param name="Present">True to add the item; false to remove it.</param>
    public sealed record RegistryListItemSetOp(
        RegTarget Target, string Path, string Prefix, string Item, bool Present) : ApplyOp;

    /// <summary>
    /// Applies a composite REG_SZ write gated by a subvalue.
    /// </summary>
    /// <param name="Target">Registry hive.</param>
    /// <param name="Path">Registry subkey path.</param>
    /// <param name="CompositeKey">The composite key holding the delimited list.</param>
    /// <param name="SubValue">The gating subvalue key.</param>
    public sealed record RegistryCompositeSetOp(
        RegTarget Target, string Path, string CompositeKey, string SubValue) : ApplyOp;

    /// <summary>
    /// Writes a value to every direct subkey of a fixed parent key.
    /// </summary>
    /// <param name="Target">Registry hive.</param>
    /// <param name="ParentPath">The fixed parent key whose direct subkeys receive
    /// the write.</param>
    /// <param name="Value">The value to write.</param>
    public sealed record RegistryPerSubkeyWriteOp(
        RegTarget Target, string ParentPath, object? Value) : ApplyOp;

    /// <summary>
    /// Deletes a value from every direct subkey of a fixed parent key.
    /// </summary>
    /// <param name="Target">Registry hive.</param>
    /// <param name="ParentPath">The fixed parent key whose direct subkeys lose the
    /// value.</param>
    public sealed record RegistryPerSubkeyDeleteOp(
        RegTarget Target, string ParentPath) : ApplyOp;

    /// <summary>
    /// Sets a scheduled task to enabled or disabled.
    /// </summary>
    /// <param name="Target">The scheduled task.</param>
    /// <param name="Enabled">True to enable the task; false to disable it.</param>
    public sealed record TaskSetOp(TaskTarget Target, bool Enabled) : ApplyOp;

    /// <summary>
    /// Writes a power setting value for the given power context.
    /// </summary>
    /// <param name="Target">The power setting being set.</param>
    /// <param name="Context">The power context (AC or DC).</param>
    /// <param name="Value">The setting value.</param>
    public sealed record PowerCfgSetOp(
        PowerCfgTarget Target, PowerContext Context, int Value) : ApplyOp;

    /// <summary>
    /// Sets the desktop slideshow source folder.
    /// </summary>
    /// <param name="Target">The desktop slideshow.</param>
    /// <param name="Folder">The slideshow source folder.</param>
    public sealed record SlideshowSetOp(DesktopSlideshowTarget Target, string Folder) : ApplyOp;
}
