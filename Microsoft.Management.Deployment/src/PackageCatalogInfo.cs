/*
 * Wraps a native Windows Runtime object that describes a package catalog and exposes its read-only
 * properties to managed callers. The constructor queries the given object reference for the
 * default interface and keeps it in _inner. Most getters forward through that reference to the ABI
 * helper methods. Explicit instead goes through a second interface, which is queried on first use
 * and then cached. Equality and hashing compare the native interface pointer, not property values,
 * and GetInterface passes COM interface queries on to the native object.
 */
namespace Microsoft.Management.Deployment
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Management.Deployment")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Management.Deployment.PackageCatalogInfo))]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Management.Deployment.IPackageCatalogInfo))]
    [global::WinRT.ObjectReferenceWrapper(nameof(_inner))]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 65536)]
    public sealed partial class PackageCatalogInfo : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Native pointer of the default interface, taken from _inner when it is set; ==, Equals
        /// and GetHashCode all use it as the object's identity.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageCatalogInfo => _inner;
        /// <summary>
        /// Queries the native object for the second catalog-info interface.
        /// Interlocked.CompareExchange stores the new reference only if the field is still null.
        /// When two threads race, the first one to publish wins, and both return that field's
        /// value; the other thread's reference is not kept.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IPackageCatalogInfo2()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogInfo2, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(new global::System.Guid(InterfaceIds.GetPackageCatalogInfo2Iid())), null);
            return ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogInfo2;
        }
        /// <summary>
        /// The null-coalescing read skips the query once the field is set. The second interface is
        /// therefore only requested when Explicit is first read, not at construction.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageCatalogInfo2 => ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogInfo2 ?? Make___objRef_global__Microsoft_Management_Deployment_IPackageCatalogInfo2();
        private global::Microsoft.Management.Deployment.IPackageCatalogInfo _default => default;

        /// <summary>
        /// A zero pointer maps to null; any other pointer goes through MarshalInspectable, which
        /// supplies the managed wrapper for that native object.
        /// </summary>
        public static global::Microsoft.Management.Deployment.PackageCatalogInfo FromAbi(nint thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : (global::Microsoft.Management.Deployment.PackageCatalogInfo)global::WinRT.MarshalInspectable<global::Microsoft.Management.Deployment.PackageCatalogInfo>.FromAbi(thisPtr);

        internal PackageCatalogInfo(global::WinRT.IObjectReference objRef)
        {
            // Every default-interface member reads through _inner, and IWinRTObject.NativeObject
            // returns this same reference, so later interface queries start from it.
            _inner = objRef.As(new global::System.Guid(InterfaceIds.GetPackageCatalogInfoIid()));
        }

        /// <summary>
        /// Two wrappers are equal when their native pointers match. A null operand counts as
        /// pointer 0, so null == null is true, while null compared with a wrapper holding a nonzero
        /// pointer is false.
        /// </summary>
        public static bool operator ==(PackageCatalogInfo x, PackageCatalogInfo y) => (x is not null ? x.ThisPtr : (nint)0) == (y is not null ? y.ThisPtr : (nint)0);
        public static bool operator !=(PackageCatalogInfo x, PackageCatalogInfo y) => !(x == y);
        public bool Equals(PackageCatalogInfo other) => this == other;
        public override bool Equals(object obj) => obj is PackageCatalogInfo other && this == other;
        /// <summary>
        /// Hashes the same pointer that == compares, so equal wrappers always produce equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Creates the per-object interface cache on first request, with the same CompareExchange
        /// rule as the interface references, so all threads end up sharing one dictionary.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        /// <summary>
        /// Same first-request creation for the type-data dictionary that is handed to the WinRT
        /// runtime through IWinRTObject.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();




        public string Argument
        {
            // Each getter makes a fresh call into the native object; nothing is cached on the
            // managed side, so repeated reads can return new values.
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogInfoMethods.get_Argument(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogInfo);
        }

        public bool Explicit
        {
            // The only member here that uses the second interface; its first read triggers the
            // lazy query above.
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogInfo2Methods.get_Explicit(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogInfo2);
        }

        public string Id
        {
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogInfoMethods.get_Id(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogInfo);
        }

        public global::System.DateTimeOffset LastUpdateTime
        {
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogInfoMethods.get_LastUpdateTime(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogInfo);
        }

        public string Name
        {
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogInfoMethods.get_Name(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogInfo);
        }

        public global::Microsoft.Management.Deployment.PackageCatalogOrigin Origin
        {
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogInfoMethods.get_Origin(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogInfo);
        }

        public global::Microsoft.Management.Deployment.PackageCatalogTrustLevel TrustLevel
        {
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogInfoMethods.get_TrustLevel(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogInfo);
        }

        public string Type
        {
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogInfoMethods.get_Type(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogInfo);
        }

        bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }

        /// <summary>
        /// Answers COM interface queries made on this managed wrapper. IInspectable returns
        /// NotHandled so the runtime's own handling applies. Because IsOverridableInterface always
        /// returns false, every other IID is passed on to the native object.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(iid) || global::WinRT.InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // TryAs returns an HRESULT. Zero or more means success, and ppv then holds the native
            // interface pointer; a negative value falls through to NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
