/*
 * Wraps a native Windows Runtime object that reports installed status. It exposes Status and
 * PackageInstalledStatus through the single interface reference held in _inner. Instances come
 * from FromAbi or the internal constructor, since no public constructor exists, and each property
 * read calls across to the native object instead of returning stored data. Equality and hashing go
 * by the native interface pointer. The two dictionaries the interop layer asks for are created
 * lazily and then shared by all threads.
 */
using System;
using System.Threading;
using WinRT;

namespace Microsoft.Management.Deployment
{
    [WinRT.WindowsRuntimeType("Microsoft.Management.Deployment")]
    [WinRT.WindowsRuntimeHelperType(typeof(ABI.Microsoft.Management.Deployment.CheckInstalledStatusResult))]
    [WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Management.Deployment.ICheckInstalledStatusResult))]
    [WinRT.ObjectReferenceWrapper("_inner")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 327680u)]
    public sealed partial class CheckInstalledStatusResult : global::System.Runtime.InteropServices.ICustomQueryInterface, WinRT.IWinRTObject
    {

        /// <summary>
        /// Raw native pointer of the wrapped interface; equality and hashing below rely on it, so
        /// two wrappers around the same native interface pointer compare equal.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        private WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_ICheckInstalledStatusResult => _inner;

        private global::Microsoft.Management.Deployment.ICheckInstalledStatusResult _default => null!;

        /// <summary>
        /// A zero pointer maps to null; any other pointer is handed to the interop marshaler, which
        /// returns a wrapper for that native object.
        /// </summary>
        public static CheckInstalledStatusResult FromAbi(nint thisPtr) =>
            thisPtr == default ? null : (CheckInstalledStatusResult)WinRT.MarshalInspectable<CheckInstalledStatusResult>.FromAbi(thisPtr);

        /// <summary>
        /// Queries the given reference for this class's primary interface and keeps the result as
        /// _inner, which both properties then call through.
        /// </summary>
        internal CheckInstalledStatusResult(WinRT.IObjectReference objRef) => _inner = objRef.As(new Guid(ProjectionIIDs.IID_ICheckInstalledStatusResult()));

        /// <summary>
        /// Null operands count as a zero pointer, so null == null is true and null compared with a
        /// live wrapper is false.
        /// </summary>
        public static bool operator ==(CheckInstalledStatusResult x, CheckInstalledStatusResult y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);

        public static bool operator !=(CheckInstalledStatusResult x, CheckInstalledStatusResult y) => !(x == y);

        public bool Equals(CheckInstalledStatusResult other) => this == other;

        public override bool Equals(object obj) => obj is CheckInstalledStatusResult other && this == other;

        /// <summary>
        /// Hashes the same pointer that == compares, keeping hash codes consistent with equality.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        WinRT.IObjectReference WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange stores the new dictionary only while the field is still null; if two
            // threads race, both may allocate, but both return the single instance that was stored
            // first.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Each read calls into the native object; nothing is held on the managed side between
        /// reads.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Microsoft.Management.Deployment.PackageInstallerInstalledStatus> PackageInstalledStatus => ABI.Microsoft.Management.Deployment.ICheckInstalledStatusResultMethods.get_PackageInstalledStatus(_objRef_global__Microsoft_Management_Deployment_ICheckInstalledStatusResult);

        public global::Microsoft.Management.Deployment.CheckInstalledStatusResultStatus Status => ABI.Microsoft.Management.Deployment.ICheckInstalledStatusResultMethods.get_Status(_objRef_global__Microsoft_Management_Deployment_ICheckInstalledStatusResult);

        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is left NotHandled so the runtime answers it itself; every other IID is
            // forwarded to the native object, and a non-negative HRESULT from TryAs means ppv now
            // holds that interface, otherwise ppv stays zero.
            return IsOverridableInterface(iid) || global::WinRT.InterfaceIIDs.IInspectable_IID == iid ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled
                : ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled
                : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
