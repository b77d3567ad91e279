using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Infrastructure.Features.Common.Catalog;

// The plain ops beside the shaped ones of the catalog's ApplyOps: whole values, keys, single bits
// and bytes, and a state's effects.

/// <summary>Writes the whole value at one of the target's paths.</summary>
internal sealed record RegistryWriteOp(RegTarget Target, string Path, object Value) : ApplyOp;

/// <summary>Deletes the value, or the key when the target has no value name.</summary>
internal sealed record RegistryDeleteOp(RegTarget Target, string Path) : ApplyOp;

/// <summary>Creates the key of a target that has no value name.</summary>
internal sealed record RegistryEnsureKeyOp(RegTarget Target, string Path) : ApplyOp;

/// <summary>Sets or clears the BitMask bits of one byte of a REG_BINARY value.</summary>
internal sealed record RegistryBitSetOp(RegTarget Target, string Path, int ByteIndex, byte BitMask, bool Set) : ApplyOp;

/// <summary>Writes one byte of a REG_BINARY value.</summary>
internal sealed record RegistryByteSetOp(RegTarget Target, string Path, int ByteIndex, byte Value) : ApplyOp;

/// <summary>Runs one effect of the chosen state.</summary>
internal sealed record EffectOp(Effect Effect) : ApplyOp;
