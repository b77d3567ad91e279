using System.Text.Json;
using System.Text.Json.Serialization;

namespace Jaltanix.Core.Features.Common.Constants;

public static class ConfigFileConstants
{
    /// <summary>
    /// How config and profile files are written and read: property names as declared (readers of
    /// the JSON look for "WindowsApps", "Items", "Id"), enums by name.
    /// </summary>
    public static readonly JsonSerializerOptions JsonOptions = new()
    {
        WriteIndented = true,
        PropertyNameCaseInsensitive = true,
        Converters = { new JsonStringEnumConverter() },
    };
}
