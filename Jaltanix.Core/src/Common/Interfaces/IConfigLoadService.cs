using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>Reads .jaltanix configuration files, brought to the current format.</summary>
public interface IConfigLoadService
{
    /// <summary>The file, read and parsed; null when it cannot be read or is no configuration.</summary>
    Task<JaltanixConfigFile?> ReadConfigurationAsync(string filePath);

    /// <summary>A configuration from its bytes; null when they hold none. The source names it in the log.</summary>
    JaltanixConfigFile? ParseConfiguration(byte[] content, string source);

    /// <summary>The configuration without the settings this Windows build does not offer.</summary>
    JaltanixConfigFile FilterConfigForCurrentSystem(JaltanixConfigFile config);

    /// <summary>
    /// The configuration the program carries in its catalog: each setting in the state marked
    /// Windows' default, or else the one marked recommended.
    /// </summary>
    Task<JaltanixConfigFile?> ReadEmbeddedConfigurationAsync(bool windowsDefaults);
}
