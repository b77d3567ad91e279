/*
 * Wraps a native options object for building a composite package catalog. It exposes the Catalogs
 * list, CompositeSearchBehavior and InstalledScope. The public constructor activates a fresh
 * native instance, while FromAbi and the internal constructor wrap an existing one. Catalogs and
 * CompositeSearchBehavior go through the primary interface in _inner, and InstalledScope goes
 * through a second interface that is queried on first use and then cached. Every getter and setter
 * calls straight into the native object, so the option values are held there and not in managed
 * fields.
 */
using System;
using System.Threading;
using WinRT;

namespace Microsoft.Management.Deployment
{
    [WinRT.WindowsRuntimeType("Microsoft.Management.Deployment")]
    [WinRT.WindowsRuntimeHelperType(typeof(ABI.Microsoft.Management.Deployment.CreateCompositePackageCatalogOptions))]
    [WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Management.Deployment.ICreateCompositePackageCatalogOptions))]
    [WinRT.ObjectReferenceWrapper("_inner")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 65536u)]
    public sealed partial class CreateCompositePackageCatalogOptions : global::System.Runtime.InteropServices.ICustomQueryInterface, WinRT.IWinRTObject
    {

        private nint ThisPtr => _inner is null ? ((IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        private WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_ICreateCompositePackageCatalogOptions => _inner;

        /// <summary>
        /// The second interface is queried and stored with CompareExchange; if two threads race,
        /// the first stored reference wins and both callers return it.
        /// </summary>
        private WinRT.IObjectReference Make___objRef_global__Microsoft_Management_Deployment_ICreateCompositePackageCatalogOptions2()
        {
            _ = Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_ICreateCompositePackageCatalogOptions2, ((WinRT.IWinRTObject) this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(new Guid(ProjectionIIDs.IID_ICreateCompositePackageCatalogOptions2())), null);
            return ___objRef_global__Microsoft_Management_Deployment_ICreateCompositePackageCatalogOptions2;
        }

        private WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_ICreateCompositePackageCatalogOptions2 => ___objRef_global__Microsoft_Management_Deployment_ICreateCompositePackageCatalogOptions2 ?? Make___objRef_global__Microsoft_Management_Deployment_ICreateCompositePackageCatalogOptions2();
        private global::Microsoft.Management.Deployment.ICreateCompositePackageCatalogOptions _default => null!;

        /// <summary>
        /// The chained call runs first: the activation factory creates a new native object and the
        /// internal constructor queries it for the primary interface, so _inner is set before this
        /// body reads ThisPtr.
        /// </summary>
        public CreateCompositePackageCatalogOptions() : this(WinRT.ActivationFactory<CreateCompositePackageCatalogOptions>.ActivateInstance<global::WinRT.Interop.IUnknownVftbl>())
        {
            // Ties this managed wrapper to its native pointer in the interop layer, after _inner
            // is available.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// A zero pointer gives null; any other pointer is wrapped through the interop marshaler.
        /// </summary>
        public static CreateCompositePackageCatalogOptions FromAbi(nint thisPtr) =>
            thisPtr == default ? null : (CreateCompositePackageCatalogOptions)WinRT.MarshalInspectable<CreateCompositePackageCatalogOptions>.FromAbi(thisPtr);

        /// <summary>
        /// Queries for the primary interface only; the second interface waits until InstalledScope
        /// is used.
        /// </summary>
        internal CreateCompositePackageCatalogOptions(WinRT.IObjectReference objRef) => _inner = objRef.As(new Guid(ProjectionIIDs.IID_ICreateCompositePackageCatalogOptions()));

        /// <summary>
        /// Compares native pointers with null treated as zero, so two nulls are equal and null
        /// never equals a live wrapper.
        /// </summary>
        public static bool operator ==(CreateCompositePackageCatalogOptions x, CreateCompositePackageCatalogOptions y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);

        public static bool operator !=(CreateCompositePackageCatalogOptions x, CreateCompositePackageCatalogOptions y) => !(x == y);

        public bool Equals(CreateCompositePackageCatalogOptions other) => this == other;

        public override bool Equals(object obj) => obj is CreateCompositePackageCatalogOptions other && this == other;

        /// <summary>
        /// Hashes the pointer that == compares, so equal wrappers share a hash code.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        WinRT.IObjectReference WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Publishes a dictionary only if none is stored yet; racing callers may each allocate,
            // but all return the first one stored.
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
        /// There is no setter, so catalogs are supplied by changing the list this returns, not by
        /// assigning a new list.
        /// </summary>
        public global::System.Collections.Generic.IList<global::Microsoft.Management.Deployment.PackageCatalogReference> Catalogs => ABI.Microsoft.Management.Deployment.ICreateCompositePackageCatalogOptionsMethods.get_Catalogs(_objRef_global__Microsoft_Management_Deployment_ICreateCompositePackageCatalogOptions);
        /// <summary>
        /// Both accessors call the native object on every use, so a value set here is read back
        /// from native storage, not from a managed field.
        /// </summary>
        public global::Microsoft.Management.Deployment.CompositeSearchBehavior CompositeSearchBehavior { get => ABI.Microsoft.Management.Deployment.ICreateCompositePackageCatalogOptionsMethods.get_CompositeSearchBehavior(_objRef_global__Microsoft_Management_Deployment_ICreateCompositePackageCatalogOptions); set => ABI.Microsoft.Management.Deployment.ICreateCompositePackageCatalogOptionsMethods.set_CompositeSearchBehavior(_objRef_global__Microsoft_Management_Deployment_ICreateCompositePackageCatalogOptions, value); }
        /// <summary>
        /// The first use of either accessor triggers the lazy query for the second interface;
        /// Catalogs and CompositeSearchBehavior never need it.
        /// </summary>
        public global::Microsoft.Management.Deployment.PackageInstallScope InstalledScope { get => ABI.Microsoft.Management.Deployment.ICreateCompositePackageCatalogOptions2Methods.get_InstalledScope(_objRef_global__Microsoft_Management_Deployment_ICreateCompositePackageCatalogOptions2); set => ABI.Microsoft.Management.Deployment.ICreateCompositePackageCatalogOptions2Methods.set_InstalledScope(_objRef_global__Microsoft_Management_Deployment_ICreateCompositePackageCatalogOptions2, value); }

        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable stays NotHandled for the runtime to answer; other IIDs are forwarded to
            // the native object and reported Handled only when TryAs returns a non-negative
            // HRESULT.
            return IsOverridableInterface(iid) || global::WinRT.InterfaceIIDs.IInspectable_IID == iid ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled
                : ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled
                : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
