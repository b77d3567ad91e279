using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Optimize.Interfaces;
using Jaltanix.Core.Features.Optimize.Models;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.System.Power;

namespace Jaltanix.Infrastructure.Features.Optimize.Services;

/// <summary>This machine's power plans through powrprof: listing, making one active, adding and deleting.</summary>
internal sealed unsafe class PowerPlanService(ILogService log) : IPowerService, IPowerPlanActivationService
{
    /// <summary>Windows' Balanced plan, which every installation has.</summary>
    private static readonly Guid Balanced = new("381b4222-f694-41f0-9685-ff5bb260df2e");

    /// <summary>Null when Windows does not say which plan is active.</summary>
    public Task<PowerPlan> GetActivePowerPlanAsync() => Task.Run(() => Active() is { } scheme ? PlanOf(scheme) : null!);

    /// <summary>Each entry is a <see cref="PowerPlan"/>.</summary>
    public Task<IEnumerable<object>> GetAvailablePowerPlansAsync() =>
        Task.Run<IEnumerable<object>>(() => Schemes().Select(PlanOf).ToList());

    public Task<bool> SetActivePowerPlanAsync(string powerPlanGuid) =>
        Task.Run(() => Guid.TryParse(powerPlanGuid, out var scheme) && Activate(scheme));

    /// <summary>Windows will not delete the active plan, so Balanced takes its place first.</summary>
    public Task<bool> DeletePowerPlanAsync(string powerPlanGuid) => Task.Run(() =>
    {
        if (!Guid.TryParse(powerPlanGuid, out var scheme) || scheme == Balanced) return false;
        if (Active() == scheme && !Activate(Balanced)) return false;
        if (PInvoke.PowerDeleteScheme(null, scheme) == WIN32_ERROR.ERROR_SUCCESS) return true;
        log.LogWarning($"Could not delete power plan {scheme}");
        return false;
    });

    /// <summary>
    /// A plan Windows carries but does not list (such as a hidden built-in one) is first copied
    /// into a listed plan of its own, named planName; the GUID returned is the plan made active.
    /// </summary>
    public Task<(bool Success, string Guid)> EnsureActivatedAsync(string powerPlanGuid, string planName = null!) => Task.Run(() =>
    {
        if (!Guid.TryParse(powerPlanGuid, out var scheme)) return (false, powerPlanGuid);
        if (!Schemes().Contains(scheme))
        {
            Guid* copy = null;
            if (PInvoke.PowerDuplicateScheme(null, scheme, ref copy) != WIN32_ERROR.ERROR_SUCCESS) return (false, powerPlanGuid);
            scheme = *copy;
            PInvoke.LocalFree((HLOCAL)(nint)copy);
            if (planName is not null)
                fixed (char* name = planName)
                    PInvoke.PowerWriteFriendlyName(default, &scheme, null, null, (byte*)name, (uint)(planName.Length + 1) * 2);
        }
        return (Activate(scheme), scheme.ToString("D"));
    });

    public Task<PowerPlanImportResult> ImportPowerPlanAsync(PredefinedPowerPlan predefinedPlan) =>
        EnsureActivatedAsync(predefinedPlan.Guid, predefinedPlan.Name)
            .ContinueWith(done => new PowerPlanImportResult(done.Result.Success, done.Result.Guid), TaskScheduler.Default);

    /// <summary>No caller in the program yet, and nothing here tells what makes a plan corrupt.</summary>
    public Task CleanupCorruptJaltanixPlanAsync() => throw new NotSupportedException();

    private bool Activate(Guid scheme)
    {
        if (PInvoke.PowerSetActiveScheme(default, &scheme) == WIN32_ERROR.ERROR_SUCCESS) return true;
        log.LogWarning($"Could not make power plan {scheme} active");
        return false;
    }

    private static Guid? Active()
    {
        Guid* active;
        if (PInvoke.PowerGetActiveScheme(default, &active) != WIN32_ERROR.ERROR_SUCCESS) return null;
        var scheme = *active;
        PInvoke.LocalFree((HLOCAL)(nint)active);
        return scheme;
    }

    /// <summary>The listed plans, by index until Windows reports no more.</summary>
    private static List<Guid> Schemes()
    {
        var schemes = new List<Guid>();
        Guid scheme;
        for (uint index = 0, size = (uint)sizeof(Guid);
             PInvoke.PowerEnumerate(default, null, null, POWER_DATA_ACCESSOR.ACCESS_SCHEME, index, (byte*)&scheme, &size)
                 == WIN32_ERROR.ERROR_SUCCESS;
             index++, size = (uint)sizeof(Guid))
            schemes.Add(scheme);
        return schemes;
    }

    /// <summary>The name is read in two calls: its size, then the text.</summary>
    private static PowerPlan PlanOf(Guid scheme)
    {
        uint size = 0;
        PInvoke.PowerReadFriendlyName(default, &scheme, null, null, null, &size);
        var name = new char[size / 2];
        fixed (char* buffer = name)
            if (size == 0 || PInvoke.PowerReadFriendlyName(default, &scheme, null, null, (byte*)buffer, &size) != WIN32_ERROR.ERROR_SUCCESS)
                return new PowerPlan(scheme.ToString("D"), scheme.ToString("D"));
        return new PowerPlan(scheme.ToString("D"), new string(name).TrimEnd('\0'));
    }
}
