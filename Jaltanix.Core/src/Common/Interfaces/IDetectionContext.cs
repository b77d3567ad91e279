using Jaltanix.Core.Features.Common.Catalog;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>Read-only access to the machine (or image) whose setting states are detected.</summary>
public interface IDetectionContext
{
    bool KeyExists(string path);

    /// <summary>Null when the value is missing.</summary>
    object? GetValue(string path, string valueName);

    object? GetMessageDuration(MessageDurationTarget target);
}
