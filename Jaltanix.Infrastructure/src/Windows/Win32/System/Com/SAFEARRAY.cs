#pragma warning disable CS0649 // Interop structs: native code or other assemblies fill the fields.
namespace Windows.Win32.System.Com;

/// <summary>oaidl.h SAFEARRAY; rgsabound holds cDims bounds, declared with the first one.</summary>
internal unsafe partial struct SAFEARRAY
{
    internal ushort cDims;
    internal ushort fFeatures;
    internal uint cbElements;
    internal uint cLocks;
    internal void* pvData;
    internal SAFEARRAYBOUND rgsabound;
}

internal partial struct SAFEARRAYBOUND
{
    internal uint cElements;
    internal int lLbound;
}
