namespace Jaltanix.Core.Features.Common.Interfaces;

public interface ISecureBootDatabase
{
    /// <summary>Whether the firmware's revocation list (dbx) names the Windows Production PCA 2011;
    /// null when it cannot be read.</summary>
    bool? RevokesPca2011();
}
