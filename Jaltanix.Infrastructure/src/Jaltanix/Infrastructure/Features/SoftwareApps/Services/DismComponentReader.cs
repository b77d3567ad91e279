using System.Runtime.InteropServices;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Infrastructure.Features.Common.Native;
using Jaltanix.Infrastructure.Features.Common.Utilities;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services;

/// <summary>
/// Reads installed capabilities and enabled Optional Features through the DISM API,
/// both fetched together in one DISM session.
/// </summary>
internal sealed class DismComponentReader(ILogService logService)
    : IDismComponentReader
{
    public Task<InstalledWindowsComponents> ReadInstalledAsync(
        bool capabilities,
        IReadOnlyCollection<string> featureNames,
        CancellationToken cancellationToken)
    {
        return DismSessionManager.ExecuteAsync(session =>
        {
            // One missing section never erases the other: a null set means
            // "could not be determined", not "nothing is installed".
            var caps = capabilities
                ? TryRead("GetCapabilities", () => ReadCapabilities(session))
                : null;

            // Features are always read, even when capabilities are skipped; an empty name list
            // yields an empty set, not null.
            var features = TryRead("GetFeatureInfo", () => ReadFeatures(session, featureNames));

            return new InstalledWindowsComponents(caps, features);
        },
            cancellationToken,
            logService);
    }

    private HashSet<string>? TryRead(string operation, Func<HashSet<string>> read)
    {
        try
        {
            return read();
        }
        catch (Exception ex)
        {
            logService.LogError($"DISM {operation} failed: {ex.GetType().Name}: {ex.Message}", ex);
            // Null signals "could not be determined" to the caller, distinct from an empty set,
            // which means nothing is installed or enabled.
            return null;
        }
    }

    /// <summary>
    /// One DismGetCapabilities call over the whole image, filtered to the Installed state.
    /// </summary>
    private HashSet<string> ReadCapabilities(uint session)
    {
        DismApi.ThrowIfFailed(DismApi.DismGetCapabilities(session, out var capabilities, out var count), "GetCapabilities");

        try
        {
            // Names compare case-insensitively so callers can match them regardless of casing;
            // entries whose name marshals to null are dropped.
            var installed = new HashSet<string>(
                DismApi.MarshalArray<DismApi.DISM_CAPABILITY>(capabilities, count)
                    .Where(c => c.State == DismApi.DISM_CAPABILITY_STATE.Installed)
                    .Select(c => Marshal.PtrToStringUni(c.Name))
                    .Where(n => n != null)!,
                StringComparer.OrdinalIgnoreCase);

            logService.LogInformation($"DismGetCapabilities: {installed.Count} installed out of {count} total");

            return installed;
        }
        finally
        {
            // The DISM-allocated array is released even when marshalling or filtering throws; the
            // returned set holds managed copies of the names.
            DismApi.DismDelete(capabilities);
        }
    }

    /// <summary>
    /// DismGetFeatureInfo for each name with the default package identifier, keeping the
    /// Enabled ones. Names whose lookup fails are skipped.
    /// </summary>
    private HashSet<string> ReadFeatures(uint session, IReadOnlyCollection<string> featureNames)
    {
        var installed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        foreach (var name in featureNames)
        {
            var getResult = DismApi.DismGetFeatureInfo(
                session,
                name,
                packageIdentifier: null,
                packageIdentifierFormat: 0,
                out var featureInfo);

            // A negative HRESULT means the lookup failed, so the name is skipped and never counted
            // as enabled; one unknown name does not fail the whole set.
            if (getResult < 0)
            {
                continue;
            }

            try
            {
                var feature = Marshal.PtrToStructure<DismApi.DISM_FEATURE>(featureInfo);
                if (feature.State == DismApi.DISM_FEATURE_STATE.Enabled)
                {
                    installed.Add(name);
                }
            }
            finally
            {
                // Each feature-info buffer is freed before the next lookup, so at most one DISM
                // allocation is live in the loop.
                DismApi.DismDelete(featureInfo);
            }
        }

        // The count compares enabled names with names asked, e.g. 3 enabled out of 10 asked.
        logService.LogInformation($"DismGetFeatureInfo: {installed.Count} enabled out of {featureNames.Count} asked");

        return installed;
    }
}
