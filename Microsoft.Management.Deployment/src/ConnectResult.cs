/*
 * Wraps a native connection result. Status and PackageCatalog go through the primary interface
 * held in _inner, and ExtendedErrorCode goes through a second interface obtained only when it is
 * first read. Instances are created by FromAbi or the internal constructor. Equality compares
 * native pointers, the interop dictionaries are built lazily and shared, and interface queries for
 * unknown IIDs are forwarded to the native object.
 */
using System;
using System.Threading;
using WinRT;

namespace Microsoft.Management.Deployment
{
    [WinRT.WindowsRuntimeType("Microsoft.Management.Deployment")]
    [WinRT.WindowsRuntimeHelperType(typeof(ABI.Microsoft.Management.Deployment.ConnectResult))]
    [WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Management.Deployment.IConnectResult))]
    [WinRT.ObjectReferenceWrapper("_inner")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 65536u)]
    public sealed partial class ConnectResult : global::System.Runtime.InteropServices.ICustomQueryInterface, WinRT.IWinRTObject
    {

        private nint ThisPtr => _inner is null ? ((IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        private WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IConnectResult => _inner;

        /// <summary>
        /// Queries the native object for the second interface and publishes it with
        /// CompareExchange, so concurrent first reads settle on one reference and any extra one
        /// made by a losing thread is dropped.
        /// </summary>
        private WinRT.IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IConnectResult2()
        {
            _ = Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IConnectResult2, ((WinRT.IWinRTObject) this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(new Guid(ProjectionIIDs.IID_IConnectResult2())), null);
            return ___objRef_global__Microsoft_Management_Deployment_IConnectResult2;
        }

        /// <summary>
        /// Returns the stored reference once it exists, so the interface query runs only on the
        /// first read of ExtendedErrorCode.
        /// </summary>
        private WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IConnectResult2 => ___objRef_global__Microsoft_Management_Deployment_IConnectResult2 ?? Make___objRef_global__Microsoft_Management_Deployment_IConnectResult2();
        private global::Microsoft.Management.Deployment.IConnectResult _default => null!;

        /// <summary>
        /// A zero pointer gives null instead of a wrapper.
        /// </summary>
        public static ConnectResult FromAbi(nint thisPtr) =>
            thisPtr == default ? null : (ConnectResult)WinRT.MarshalInspectable<ConnectResult>.FromAbi(thisPtr);

        /// <summary>
        /// Only the primary interface is queried here, so constructing a wrapper or reading Status
        /// and PackageCatalog never triggers the second-interface query.
        /// </summary>
        internal ConnectResult(WinRT.IObjectReference objRef) => _inner = objRef.As(new Guid(ProjectionIIDs.IID_IConnectResult()));

        /// <summary>
        /// Compares native pointers with null treated as zero: two null operands are equal, and
        /// null never equals a live wrapper.
        /// </summary>
        public static bool operator ==(ConnectResult x, ConnectResult y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);

        public static bool operator !=(ConnectResult x, ConnectResult y) => !(x == y);

        public bool Equals(ConnectResult other) => this == other;

        public override bool Equals(object obj) => obj is ConnectResult other && this == other;

        /// <summary>
        /// Hash of the same native pointer that == compares.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        WinRT.IObjectReference WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Same race rule as the second-interface reference: only the first dictionary stored
            // survives, and every caller gets that one.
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
        /// Uses the lazily queried second interface, unlike Status and PackageCatalog, which read
        /// through _inner.
        /// </summary>
        public global::System.Exception ExtendedErrorCode => ABI.Microsoft.Management.Deployment.IConnectResult2Methods.get_ExtendedErrorCode(_objRef_global__Microsoft_Management_Deployment_IConnectResult2);

        public global::Microsoft.Management.Deployment.PackageCatalog PackageCatalog => ABI.Microsoft.Management.Deployment.IConnectResultMethods.get_PackageCatalog(_objRef_global__Microsoft_Management_Deployment_IConnectResult);

        public global::Microsoft.Management.Deployment.ConnectResultStatus Status => ABI.Microsoft.Management.Deployment.IConnectResultMethods.get_Status(_objRef_global__Microsoft_Management_Deployment_IConnectResult);

        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable requests stay NotHandled for the runtime; other IIDs resolve only if
            // TryAs on the native object succeeds, otherwise ppv remains zero.
            return IsOverridableInterface(iid) || global::WinRT.InterfaceIIDs.IInspectable_IID == iid ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled
                : ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled
                : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
