/*
 * Immutable records that carry power-setting rows, a chosen power plan, per-feature text for two
 * passes, warnings and a sign-in value.
 */
namespace Jaltanix.Infrastructure.Features.Autounattend.Serialization;

internal sealed record PowerCfgRow(string SubgroupGuid, string SettingGuid, int Ac, int Dc, string? Description);

internal sealed record PowerPlanChoice(string Guid, string Name);

internal sealed record EmitResult(
	IReadOnlyDictionary<string, string> SystemPassByFeature,
	IReadOnlyDictionary<string, string> UserPassByFeature,
	IReadOnlyList<PowerCfgRow> PowerRows,
	PowerPlanChoice? PowerPlan,
	IReadOnlyList<string> Warnings,
	string SignInAfterSetup);
