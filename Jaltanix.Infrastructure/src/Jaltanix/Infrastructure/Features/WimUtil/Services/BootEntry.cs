namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>Where a boot image lives inside a rebuilt ISO.</summary>
internal readonly record struct BootEntry(BootPlatform Platform, string BootImagePath);
