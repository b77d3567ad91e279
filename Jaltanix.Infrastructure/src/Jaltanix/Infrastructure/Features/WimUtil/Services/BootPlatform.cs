namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>The firmware a boot image inside an ISO starts on.</summary>
internal enum BootPlatform
{
    Bios,
    Uefi
}
