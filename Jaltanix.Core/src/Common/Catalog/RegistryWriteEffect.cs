/*
 * Immutable Effect record describing one registry write with a flag defaulting to false.
 */
using Microsoft.Win32;

namespace Jaltanix.Core.Features.Common.Catalog;

public sealed record RegistryWriteEffect(string Path, string ValueName, RegistryValueKind Kind, object Value) : Effect
{
    public bool IsGroupPolicy { get; init; }
}
