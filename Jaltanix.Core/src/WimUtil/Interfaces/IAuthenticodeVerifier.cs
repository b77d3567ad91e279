namespace Jaltanix.Core.Features.WimUtil.Interfaces;

public interface IAuthenticodeVerifier
{
    /// <summary>Whether the file carries a valid Authenticode signature from Microsoft.</summary>
    bool IsMicrosoftSigned(string path);
}
