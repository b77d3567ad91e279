/*
 * Wraps a native Windows Runtime object that describes one package installer and exposes its
 * read-only properties to managed callers. The constructor queries the given object reference for
 * the default interface and stores it in _inner, and five of the six getters forward through it.
 * ElevationRequirement instead goes through a second interface, which is queried on first read and
 * then cached. Equality and hashing compare the native interface pointer, and GetInterface passes
 * COM queries on to the native object.
 */
namespace Microsoft.Management.Deployment
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Management.Deployment")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Management.Deployment.PackageInstallerInfo))]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Management.Deployment.IPackageInstallerInfo))]
    [global::WinRT.ObjectReferenceWrapper(nameof(_inner))]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 327680)]
    public sealed partial class PackageInstallerInfo : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Native pointer of the default interface; ==, Equals and GetHashCode all use it as the
        /// object's identity.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageInstallerInfo => _inner;
        /// <summary>
        /// Queries for the second installer-info interface. CompareExchange stores the result only
        /// while the field is still null, so racing threads all return the first reference
        /// published and the others' are dropped.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IPackageInstallerInfo2()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IPackageInstallerInfo2, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(new global::System.Guid(InterfaceIds.GetPackageInstallerInfo2Iid())), null);
            return ___objRef_global__Microsoft_Management_Deployment_IPackageInstallerInfo2;
        }
        /// <summary>
        /// The second interface is only requested on the first read of ElevationRequirement, not at
        /// construction.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageInstallerInfo2 => ___objRef_global__Microsoft_Management_Deployment_IPackageInstallerInfo2 ?? Make___objRef_global__Microsoft_Management_Deployment_IPackageInstallerInfo2();
        private global::Microsoft.Management.Deployment.IPackageInstallerInfo _default => default;

        /// <summary>
        /// A zero pointer maps to null; any other pointer goes through MarshalInspectable, which
        /// supplies the managed wrapper.
        /// </summary>
        public static global::Microsoft.Management.Deployment.PackageInstallerInfo FromAbi(nint thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : (global::Microsoft.Management.Deployment.PackageInstallerInfo)global::WinRT.MarshalInspectable<global::Microsoft.Management.Deployment.PackageInstallerInfo>.FromAbi(thisPtr);

        internal PackageInstallerInfo(global::WinRT.IObjectReference objRef)
        {
            // All default-interface getters read through this reference, and
            // IWinRTObject.NativeObject returns it for later queries.
            _inner = objRef.As(new global::System.Guid(InterfaceIds.GetPackageInstallerInfoIid()));
        }

        /// <summary>
        /// Equal when native pointers match. A null operand counts as pointer 0, so null == null is
        /// true, while null compared with a wrapper holding a nonzero pointer is false.
        /// </summary>
        public static bool operator ==(PackageInstallerInfo x, PackageInstallerInfo y) => (x is not null ? x.ThisPtr : (nint)0) == (y is not null ? y.ThisPtr : (nint)0);
        public static bool operator !=(PackageInstallerInfo x, PackageInstallerInfo y) => !(x == y);
        public bool Equals(PackageInstallerInfo other) => this == other;
        public override bool Equals(object obj) => obj is PackageInstallerInfo other && this == other;
        /// <summary>
        /// Hashes the pointer that == compares, so equal wrappers hash alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Creates the interface cache on first request; CompareExchange makes every thread share
        /// the first dictionary stored.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        /// <summary>
        /// Same first-request creation for the type-data dictionary exposed through IWinRTObject.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();




        public global::Windows.System.ProcessorArchitecture Architecture
        {
            // Each getter calls the native object afresh; no value is held on the managed side.
            get => global::ABI.Microsoft.Management.Deployment.IPackageInstallerInfoMethods.get_Architecture(_objRef_global__Microsoft_Management_Deployment_IPackageInstallerInfo);
        }

        public global::Microsoft.Management.Deployment.ElevationRequirement ElevationRequirement
        {
            // The only member that uses the second interface, so its first read triggers the lazy
            // query.
            get => global::ABI.Microsoft.Management.Deployment.IPackageInstallerInfo2Methods.get_ElevationRequirement(_objRef_global__Microsoft_Management_Deployment_IPackageInstallerInfo2);
        }

        public global::Microsoft.Management.Deployment.PackageInstallerType InstallerType
        {
            get => global::ABI.Microsoft.Management.Deployment.IPackageInstallerInfoMethods.get_InstallerType(_objRef_global__Microsoft_Management_Deployment_IPackageInstallerInfo);
        }

        public string Locale
        {
            get => global::ABI.Microsoft.Management.Deployment.IPackageInstallerInfoMethods.get_Locale(_objRef_global__Microsoft_Management_Deployment_IPackageInstallerInfo);
        }

        public global::Microsoft.Management.Deployment.PackageInstallerType NestedInstallerType
        {
            // Returns the same enum type as InstallerType but reads a separate native property.
            get => global::ABI.Microsoft.Management.Deployment.IPackageInstallerInfoMethods.get_NestedInstallerType(_objRef_global__Microsoft_Management_Deployment_IPackageInstallerInfo);
        }

        public global::Microsoft.Management.Deployment.PackageInstallerScope Scope
        {
            get => global::ABI.Microsoft.Management.Deployment.IPackageInstallerInfoMethods.get_Scope(_objRef_global__Microsoft_Management_Deployment_IPackageInstallerInfo);
        }

        bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }

        /// <summary>
        /// IInspectable returns NotHandled so the runtime handles it. Because
        /// IsOverridableInterface always returns false, every other IID is forwarded to the native
        /// object.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(iid) || global::WinRT.InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // A non-negative HRESULT from TryAs means ppv now holds the native interface pointer;
            // a negative one yields NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
