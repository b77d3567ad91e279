namespace Jaltanix.Core.Features.WimUtil.Models;

/// <summary>The boot manager the media starts with: the original one or the 2023-signed one.</summary>
public enum BootManager
{
    Original,
    Signed2023,
}
