namespace Jaltanix.Core.Features.Optimize.Models;

/// <summary>A Windows power plan: its scheme GUID and the name Windows shows.</summary>
public sealed record PowerPlan(string Guid, string Name);

/// <summary>A power plan that Jaltanix can import: one Windows carries, possibly hidden, by its GUID.</summary>
public sealed record PredefinedPowerPlan(string Guid, string Name);

/// <summary>What importing a predefined power plan came to: the GUID of the plan now active.</summary>
public sealed record PowerPlanImportResult(bool Success, string Guid);
