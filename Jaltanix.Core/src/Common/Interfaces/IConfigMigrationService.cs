using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Core.Features.Common.Interfaces;

public interface IConfigMigrationService
{
    /// <summary>Brings a config read from an older version to the current format, in place.</summary>
    void MigrateConfig(JaltanixConfigFile config);
}
