using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Optimize.Interfaces;
using Windows.Win32;
using Windows.Win32.Foundation;

namespace Jaltanix.Infrastructure.Features.Optimize.Services;

/// <summary>Writes a power setting into the active plan through powrprof.</summary>
internal sealed class PowerCfgApplier(ILogService log) : IPowerCfgApplier
{
    /// <summary>
    /// Writes the plugged-in value, the on-battery value or both, as the context says. The active
    /// plan is set active again afterwards, which is when Windows takes a written value.
    /// </summary>
    public unsafe bool Apply(PowerCfgTarget target, PowerContext context, int value)
    {
        var (subgroup, setting) = (target.Subgroup, target.Setting);
        Guid* scheme;
        if (PInvoke.PowerGetActiveScheme(default, &scheme) != WIN32_ERROR.ERROR_SUCCESS) return false;
        try
        {
            var written = (context == PowerContext.Dc
                    || PInvoke.PowerWriteACValueIndex(default, scheme, &subgroup, &setting, (uint)value) == WIN32_ERROR.ERROR_SUCCESS)
                && (context == PowerContext.Ac
                    || PInvoke.PowerWriteDCValueIndex(default, scheme, &subgroup, &setting, (uint)value) == 0);
            if (written && PInvoke.PowerSetActiveScheme(default, scheme) == WIN32_ERROR.ERROR_SUCCESS) return true;
            log.LogWarning($"Could not write power setting {target.Setting} = {value}");
            return false;
        }
        finally
        {
            PInvoke.LocalFree((HLOCAL)(nint)scheme);
        }
    }
}
