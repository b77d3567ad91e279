using System.Runtime.InteropServices;

namespace Jaltanix.Infrastructure.Features.Common.Native;

/// <summary>
/// The dismapi.dll calls the component reader makes. dismapi.h packs its structs to 1 byte, so the
/// layouts below carry Pack = 1 and arrays of them are read with that stride.
/// </summary>
internal static class DismApi
{
    private const string Dll = "dismapi.dll";

    /// <summary>The running Windows, as DismOpenSession names it.</summary>
    public const string DISM_ONLINE_IMAGE = "DISM_{53BFAE52-B167-4E2F-A258-0A37B57FF845}";

    public enum DismLogLevel
    {
        DismLogErrors = 0,
        DismLogErrorsWarnings = 1,
        DismLogErrorsWarningsInfo = 2,
    }

    /// <summary>DismPackageFeatureState, as a capability reports it.</summary>
    public enum DISM_CAPABILITY_STATE
    {
        NotPresent = 0,
        UninstallPending = 1,
        Staged = 2,
        Removed = 3,
        Installed = 4,
        InstallPending = 5,
        Superseded = 6,
        PartiallyInstalled = 7,
    }

    /// <summary>DismPackageFeatureState, as a feature reports it: Installed means Enabled.</summary>
    public enum DISM_FEATURE_STATE
    {
        NotPresent = 0,
        DisablePending = 1,
        Disabled = 2,
        Removed = 3,
        Enabled = 4,
        EnablePending = 5,
        Superseded = 6,
        PartiallyEnabled = 7,
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DISM_CAPABILITY
    {
        public nint Name;
        public DISM_CAPABILITY_STATE State;
    }

    /// <summary>
    /// The leading fields of DismFeatureInfo (name, then state), which is all the reader needs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DISM_FEATURE
    {
        public nint FeatureName;
        public DISM_FEATURE_STATE State;
    }

    [DllImport(Dll, CharSet = CharSet.Unicode, ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    public static extern int DismInitialize(DismLogLevel logLevel, string? logFilePath, string? scratchDirectory);

    [DllImport(Dll, ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    public static extern int DismShutdown();

    [DllImport(Dll, CharSet = CharSet.Unicode, ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    public static extern int DismOpenSession(string imagePath, string? windowsDirectory, string? systemDrive, out uint session);

    [DllImport(Dll, ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    public static extern int DismCloseSession(uint session);

    [DllImport(Dll, ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    public static extern int DismGetCapabilities(uint session, out nint capabilities, out uint count);

    [DllImport(Dll, CharSet = CharSet.Unicode, ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    public static extern int DismGetFeatureInfo(uint session, string featureName, string? packageIdentifier,
        int packageIdentifierFormat, out nint featureInfo);

    /// <summary>Frees any structure or array DISM returned.</summary>
    [DllImport(Dll, ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    public static extern int DismDelete(nint dismStructure);

    public static void ThrowIfFailed(int hresult, string operation)
    {
        if (hresult < 0)
            throw new COMException($"DISM {operation} failed (0x{hresult:X8})", hresult);
    }

    /// <summary>Copies a DISM-allocated array out; the caller still frees it with DismDelete.</summary>
    public static T[] MarshalArray<T>(nint array, uint count) where T : struct
    {
        var size = Marshal.SizeOf<T>();
        var items = new T[count];
        for (var i = 0; i < count; i++)
            items[i] = Marshal.PtrToStructure<T>(array + i * size);
        return items;
    }
}
