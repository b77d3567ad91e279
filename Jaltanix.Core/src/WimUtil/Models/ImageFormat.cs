/*
 * The two file formats an install image can be exported in.
 */
namespace Jaltanix.Core.Features.WimUtil.Models;

public enum ImageFormat
{
    Wim,
    Esd,
}
