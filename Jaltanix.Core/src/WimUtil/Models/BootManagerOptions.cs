/*
 * Immutable record holding a 2023 offer flag, the default boot manager and an outdated flag.
 */
namespace Jaltanix.Core.Features.WimUtil.Models;

public sealed record BootManagerOptions(bool Offers2023, BootManager Default, bool IsOutdated);
