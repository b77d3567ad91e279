/*
 * Wraps a native Windows Runtime object as a managed PackageVersionId, exposing its Channel,
 * PackageCatalogId and Version strings through calls on the wrapped object reference. Instances
 * come from FromAbi on a raw pointer or from the internal constructor, which narrows the given
 * reference to one interface identifier and keeps it in _inner. Equality and hashing compare
 * native pointers, not string values. Two lazily created concurrent dictionaries back the
 * IWinRTObject contract. GetInterface passes interface queries to the native object, except for
 * IInspectable.
 */
#pragma warning disable 0108 // new keyword hiding
#pragma warning disable 0169 // warning CS0169: The field 'xxx' is never used
#pragma warning disable 0649 // warning CS0649: Field 'xxx' is never assigned to, and will always have its default value

namespace Microsoft.Management.Deployment
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Management.Deployment")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Management.Deployment.PackageVersionId))]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Management.Deployment.IPackageVersionId))]
    [global::WinRT.ObjectReferenceWrapper("_inner")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 0x10000u)]
    public sealed class PackageVersionId : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Holds the narrowed native reference; ThisPtr, NativeObject and all three property
        /// getters read it.
        /// </summary>
        private global::WinRT.IObjectReference _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// NativeObject also returns _inner, so both branches end at the same reference.
        /// </summary>
        private nint ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        public static global::Microsoft.Management.Deployment.PackageVersionId FromAbi(nint thisPtr)
        {
            // A zero pointer yields null instead of a wrapper; any other pointer is handed to
            // MarshalInspectable to produce the managed instance.
            return thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Microsoft.Management.Deployment.PackageVersionId>.FromAbi(thisPtr);
        }

        /// <summary>
        /// As queries objRef for the given interface identifier, and the returned reference, not
        /// objRef itself, is what gets stored.
        /// </summary>
        internal PackageVersionId(global::WinRT.IObjectReference objRef) => _inner = objRef.As(new global::System.Guid("D75A74CF-2DD9-44C2-93AB-E0B54F387347"));

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageVersionId => _inner;

        private global::Microsoft.Management.Deployment.IPackageVersionId _default => null;

        /// <summary>
        /// Two wrappers are equal when their native pointers match, so separate managed instances
        /// over one native object compare equal; a null side maps to zero, so two nulls compare
        /// equal.
        /// </summary>
        public static bool operator ==(global::Microsoft.Management.Deployment.PackageVersionId x, global::Microsoft.Management.Deployment.PackageVersionId y) => (x is null ? global::System.IntPtr.Zero : x.ThisPtr) == (y is null ? global::System.IntPtr.Zero : y.ThisPtr);
        public static bool operator !=(global::Microsoft.Management.Deployment.PackageVersionId x, global::Microsoft.Management.Deployment.PackageVersionId y) => !(x == y);

        public bool Equals(global::Microsoft.Management.Deployment.PackageVersionId other) => this == other;
        public override bool Equals(object obj) => obj is global::Microsoft.Management.Deployment.PackageVersionId other && this == other;
        /// <summary>
        /// Hashes the same pointer that equality compares, so equal wrappers always share a hash
        /// code.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// CompareExchange installs the new dictionary only while the field is still null, so
        /// racing callers all return the single winning instance and any losing allocation is
        /// discarded.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() { System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null); return _queryInterfaceCache; }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData() { System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null); return _additionalTypeData; }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Each read calls across to the native object through the stored reference; no value is
        /// cached on the managed side.
        /// </summary>
        public string Channel => global::ABI.Microsoft.Management.Deployment.IPackageVersionIdMethods.get_Channel(_objRef_global__Microsoft_Management_Deployment_IPackageVersionId);
        public string PackageCatalogId => global::ABI.Microsoft.Management.Deployment.IPackageVersionIdMethods.get_PackageCatalogId(_objRef_global__Microsoft_Management_Deployment_IPackageVersionId);
        public string Version => global::ABI.Microsoft.Management.Deployment.IPackageVersionIdMethods.get_Version(_objRef_global__Microsoft_Management_Deployment_IPackageVersionId);
        /// <summary>
        /// Returns false for every identifier, so in GetInterface only the IInspectable test can
        /// cause the early NotHandled.
        /// </summary>
        private bool IsOverridableInterface(System.Guid iid)
        {
            return false;
        }

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // ppv starts at zero so the early NotHandled return hands back no pointer.
            ppv = System.IntPtr.Zero;
            // IInspectable queries are left NotHandled so the runtime applies its default
            // handling.
            if (IsOverridableInterface(iid) || global::WinRT.InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT, and any non-negative value counts as success, with ppv
            // carrying the interface pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
