/*
 * Reads the state of a batch of settings on a thread-pool thread with StateDetector.Read, keyed by
 * setting id. Apply paths raise StatesChanged when the cards should read again.
 */
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Infrastructure.Features.Common.Catalog;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>What each setting is now on this machine, read off the UI thread.</summary>
internal sealed class CatalogDetectionService(IDetectionContext context) : ICatalogDetectionService
{
    public Task<Dictionary<string, CatalogDetectionResult>> DetectAsync(IReadOnlyCollection<Setting> settings) =>
        Task.Run(() =>
        {
            var results = new Dictionary<string, CatalogDetectionResult>();
            // A repeated id keeps the last setting's result instead of throwing.
            foreach (var setting in settings)
                results[setting.Id] = StateDetector.Read(setting, context);
            return results;
        });

    public event EventHandler? StatesChanged;

    public void NotifyStatesChanged() => StatesChanged?.Invoke(this, EventArgs.Empty);
}
