namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>One section of the app catalog.</summary>
public sealed record ItemGroup(string Name, IReadOnlyList<ItemDefinition> Items);
