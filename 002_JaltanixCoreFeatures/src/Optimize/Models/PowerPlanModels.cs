namespace Jaltanix.Core.Features.Optimize.Models;

/// <summary>A Windows power plan.</summary>
public sealed record PowerPlan;

/// <summary>A power plan that Jaltanix can import.</summary>
public sealed record PredefinedPowerPlan;

/// <summary>What importing a predefined power plan came to.</summary>
public sealed record PowerPlanImportResult;
