using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces;

public interface IAutounattendReader
{
    /// <summary>The choices carried in a Jaltanix answer file; null for any other file.</summary>
    Task<JaltanixAnswerFile?> ReadAsync(string path);
}
