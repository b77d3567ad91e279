/*
 * Wraps a native search-result object for reading the outcome of a package query. Status, Matches
 * and WasLimitExceeded go through the IFindPackagesResult reference held in _inner.
 * ExtendedErrorCode needs IFindPackagesResult2, which is queried from the native object only on
 * first use and then cached. With no public constructor, instances come from FromAbi or the
 * internal constructor. Equality and hashing compare the native interface pointer.
 */
#pragma warning disable 169 // The field 'xxx' is never used
#pragma warning disable 649 // Field 'xxx' is never assigned to, and will always have its default value null
#pragma warning disable 8305 // evaluation

namespace Microsoft.Management.Deployment
{
#line hidden
#nullable enable
    [global::WinRT.ProjectedRuntimeClass(typeof(IFindPackagesResult))]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Management.Deployment.FindPackagesResult))]
    [global::WinRT.ObjectReferenceWrapper(nameof(_inner))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Management.Deployment")]
    [global::Windows.Foundation.Metadata.ContractVersionAttribute(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 0x10000u)]
    public sealed class FindPackagesResult : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject
    {
        /// <summary>
        /// Holds the IFindPackagesResult view set by the internal constructor.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IFindPackagesResult => _inner;
        /// <summary>
        /// Cached IFindPackagesResult2 reference, which stays null until ExtendedErrorCode is first
        /// read.
        /// </summary>
        private global::WinRT.IObjectReference ___objRef_global__Microsoft_Management_Deployment_IFindPackagesResult2;
        /// <summary>
        /// Queries the native object for IFindPackagesResult2 and tries to install the result.
        /// CompareExchange returns the prior value, which is null when this call wins, so ?? then
        /// reads the field that now holds this call's reference. A thread that loses the race gets
        /// the earlier reference back, and its own is discarded.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IFindPackagesResult2() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IFindPackagesResult2, ((global::WinRT.IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(typeof(Microsoft.Management.Deployment.IFindPackagesResult2).GUID), null) ?? ___objRef_global__Microsoft_Management_Deployment_IFindPackagesResult2;
        /// <summary>
        /// Reads the cache and builds it only when it is empty, so later calls skip the interface
        /// query.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IFindPackagesResult2 => ___objRef_global__Microsoft_Management_Deployment_IFindPackagesResult2 ?? Make___objRef_global__Microsoft_Management_Deployment_IFindPackagesResult2();
        private IFindPackagesResult _default => null;

        private global::System.IntPtr ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        /// <summary>
        /// Zero gives null; any other pointer goes to MarshalInspectable for the wrapper.
        /// </summary>
        public static FindPackagesResult FromAbi(global::System.IntPtr thisPtr)
            => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<FindPackagesResult>.FromAbi(thisPtr);


        /// <summary>
        /// Narrows objRef to IFindPackagesResult only; IFindPackagesResult2 is fetched later when
        /// it is needed.
        /// </summary>
        internal FindPackagesResult(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(typeof(IFindPackagesResult).GUID);
        }

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // One-time publish: only a thread that sees null installs its dictionary, and every
            // thread returns the stored one.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Null is treated as pointer zero, so null == null is true, and wrappers of one native
        /// object are equal.
        /// </summary>
        public static bool operator ==(FindPackagesResult x, FindPackagesResult y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(FindPackagesResult x, FindPackagesResult y) => !(x == y);
        public bool Equals(FindPackagesResult other) => this == other;
        public override bool Equals(object obj) => obj is FindPackagesResult other && this == other;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        /// <summary>
        /// The first read triggers the IFindPackagesResult2 query. The error arrives as a
        /// System.Exception rather than an HRESULT.
        /// </summary>
        public global::System.Exception ExtendedErrorCode
        {
            get => ABI.Microsoft.Management.Deployment.IFindPackagesResult2Methods.get_ExtendedErrorCode(_objRef_global__Microsoft_Management_Deployment_IFindPackagesResult2);
        }
        /// <summary>
        /// Read-only list of matches, fetched from the native object on each access.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Microsoft.Management.Deployment.MatchResult> Matches
        {
            get => ABI.Microsoft.Management.Deployment.IFindPackagesResultMethods.get_Matches(_objRef_global__Microsoft_Management_Deployment_IFindPackagesResult);
        }
        public global::Microsoft.Management.Deployment.FindPackagesResultStatus Status
        {
            get => ABI.Microsoft.Management.Deployment.IFindPackagesResultMethods.get_Status(_objRef_global__Microsoft_Management_Deployment_IFindPackagesResult);
        }
        /// <summary>
        /// Flag read from the native object on each access.
        /// </summary>
        public bool WasLimitExceeded
        {
            get => ABI.Microsoft.Management.Deployment.IFindPackagesResultMethods.get_WasLimitExceeded(_objRef_global__Microsoft_Management_Deployment_IFindPackagesResult);
        }
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }
        /// <summary>
        /// IsOverridableInterface is always false, so only IInspectable is left NotHandled up
        /// front. Other IDs go to TryAs, and a non-negative HRESULT means ppv holds the native
        /// interface.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(iid) || global::WinRT.InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
