using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.WimUtil.Interfaces;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// Loads a mounted image's SOFTWARE and SYSTEM hives and its default user's hive (which every new
/// account starts from) under HKEY_LOCAL_MACHINE, and maps live key paths into them.
/// </summary>
internal sealed class OfflineHiveLoader(IRegistryHiveNative native, ILogService log) : IOfflineHiveLoader
{
    private const string Prefix = "JaltanixOffline_";

    // Live root, loaded hive, the key inside it the root stands for. An image has no
    // CurrentControlSet; the set it boots from is ControlSet001.
    private static readonly (string Live, string Hive, string Inside)[] Roots =
    [
        (@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet", "SYSTEM", @"\ControlSet001"),
        (@"HKEY_LOCAL_MACHINE\SOFTWARE", "SOFTWARE", ""),
        (@"HKEY_LOCAL_MACHINE\SYSTEM", "SYSTEM", ""),
        (@"HKEY_CURRENT_USER", "DEFAULTUSER", ""),
    ];

    private static readonly (string Hive, string File)[] Files =
    [
        ("SOFTWARE", @"Windows\System32\config\SOFTWARE"),
        ("SYSTEM", @"Windows\System32\config\SYSTEM"),
        ("DEFAULTUSER", @"Users\Default\NTUSER.DAT"),
    ];

    public Task<IOfflineHives> LoadAsync(string mountDir, CancellationToken cancellationToken)
    {
        var hives = new LoadedHives(native, log);
        foreach (var (hive, file) in Files)
        {
            var error = native.Load(Prefix + hive, Path.Combine(mountDir, file));
            if (error != 0)
            {
                // What did load goes again before the failure is reported.
                hives.DisposeAsync().AsTask().GetAwaiter().GetResult();
                throw new IOException($"Could not load the image's {hive} hive (error {error})");
            }
            hives.Loaded.Add(hive);
        }

        return Task.FromResult<IOfflineHives>(hives);
    }

    private sealed class LoadedHives(IRegistryHiveNative native, ILogService log) : IOfflineHives
    {
        internal readonly List<string> Loaded = [];

        public string? Map(string path)
        {
            foreach (var (live, hive, inside) in Roots)
            {
                if (path.Equals(live, StringComparison.OrdinalIgnoreCase)
                    || path.StartsWith(live + @"\", StringComparison.OrdinalIgnoreCase))
                    return Loaded.Contains(hive) ? $@"HKEY_LOCAL_MACHINE\{Prefix}{hive}{inside}{path[live.Length..]}" : null;
            }

            return null;
        }

        public ValueTask DisposeAsync()
        {
            foreach (var hive in Loaded)
            {
                var error = native.Unload(Prefix + hive);
                if (error != 0)
                    log.LogWarning($"Could not unload the image's {hive} hive (error {error}); the image cannot be committed while it is loaded");
            }

            Loaded.Clear();
            return ValueTask.CompletedTask;
        }
    }
}
