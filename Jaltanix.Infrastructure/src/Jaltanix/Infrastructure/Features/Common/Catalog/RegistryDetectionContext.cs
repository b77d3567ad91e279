using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Common.Catalog;

/// <summary>Detection over this machine's live registry.</summary>
internal sealed class RegistryDetectionContext(IWindowsRegistryService registry, ISystemParametersService systemParameters)
    : IDetectionContext
{
    public bool KeyExists(string path) => registry.KeyExists(path);

    public object? GetValue(string path, string valueName) => registry.GetValue(path, valueName);

    /// <summary>Windows keeps the duration in the session, so it is asked rather than read.</summary>
    public object? GetMessageDuration(MessageDurationTarget target) => systemParameters.GetMessageDuration();
}
