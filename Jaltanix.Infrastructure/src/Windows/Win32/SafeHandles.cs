/*
 * Wraps native handles from the service control manager, LocalAlloc, pseudo consoles, volume
 * searches and MSI in SafeHandle subclasses, so that the runtime closes each one with its own API
 * when the wrapper is disposed or finalized. Every class has the same shape. The constructor
 * passes -1 to the base as the invalid value and then stores the given raw value with SetHandle.
 * ReleaseHandle turns the result of the native close call into a bool.
 */
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.ApplicationInstallationAndServicing;
using Windows.Win32.System.Console;
using Windows.Win32.System.Services;

namespace Windows.Win32;

// Owning wrappers the friendly PInvoke overloads return. Each treats both 0 and -1
// (INVALID_HANDLE_VALUE) as no handle, since the calls behind them fail with one or the other.

internal class CloseServiceHandleSafeHandle : SafeHandle
{
    /// <summary>
    /// With ownsHandle false the wrapper only borrows the value, and SafeHandle never calls
    /// ReleaseHandle for it.
    /// </summary>
    internal CloseServiceHandleSafeHandle(nint preexistingHandle, bool ownsHandle = true) : base(-1, ownsHandle) => SetHandle(preexistingHandle);

    public override bool IsInvalid => handle == 0 || handle == -1;

    protected override bool ReleaseHandle() => PInvoke.CloseServiceHandle((SC_HANDLE)handle);
}

internal class LocalFreeSafeHandle : SafeHandle
{
    internal LocalFreeSafeHandle(nint preexistingHandle, bool ownsHandle = true) : base(-1, ownsHandle) => SetHandle(preexistingHandle);

    public override bool IsInvalid => handle == 0 || handle == -1;

    // LocalFree returns null on success.
    protected override bool ReleaseHandle() => PInvoke.LocalFree((HLOCAL)handle).Value == 0;
}

internal class ClosePseudoConsoleSafeHandle : SafeHandle
{
    internal ClosePseudoConsoleSafeHandle(nint preexistingHandle, bool ownsHandle = true) : base(-1, ownsHandle) => SetHandle(preexistingHandle);

    public override bool IsInvalid => handle == 0 || handle == -1;

    protected override bool ReleaseHandle()
    {
        // ClosePseudoConsole returns nothing, so release is always reported as successful.
        PInvoke.ClosePseudoConsole((HPCON)handle);
        return true;
    }
}

internal class FindVolumeCloseSafeHandle : SafeHandle
{
    internal FindVolumeCloseSafeHandle(nint preexistingHandle, bool ownsHandle = true) : base(-1, ownsHandle) => SetHandle(preexistingHandle);

    public override bool IsInvalid => handle == 0 || handle == -1;

    /// <summary>
    /// FindVolumeClose ends a FindFirstVolume search, and its BOOL result is passed straight
    /// through.
    /// </summary>
    protected override bool ReleaseHandle() => PInvoke.FindVolumeClose((HANDLE)handle);
}

internal class MsiCloseHandleSafeHandle : SafeHandle
{
    internal MsiCloseHandleSafeHandle(nint preexistingHandle, bool ownsHandle = true) : base(-1, ownsHandle) => SetHandle(preexistingHandle);

    public override bool IsInvalid => handle == 0 || handle == -1;

    // MsiCloseHandle returns ERROR_SUCCESS (0) on success.
    protected override bool ReleaseHandle() => PInvoke.MsiCloseHandle((MSIHANDLE)handle) == 0;
}
