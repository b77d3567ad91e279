/*
 * Wraps a native package manager object held in _inner and forwards each public method to a static
 * helper in the ABI namespace, passing the object reference for the interface that declares that
 * method. Install, catalog lookup and composite-catalog calls go through _inner itself. The second
 * through fifth interfaces are queried from the native object only when a method that needs them
 * first runs, and the result is then kept for later calls. Equality and hashing compare native
 * pointers, not wrapper identity. The two dictionaries the WinRT runtime support keeps per object
 * are created on first access.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using WinRT;
using WinRT.Interop;

namespace Microsoft.Management.Deployment
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Management.Deployment")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Management.Deployment.PackageManager))]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(global::Microsoft.Management.Deployment.IPackageManager))]
    [global::WinRT.ObjectReferenceWrapperAttribute("_inner")]
    [global::Windows.Foundation.Metadata.ContractVersionAttribute(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 65536u)]
    public sealed partial class PackageManager : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Activates a fresh native instance through the activation factory and passes the returned
        /// reference to the internal constructor, which stores it in _inner as an IPackageManager
        /// reference. The body runs only after that chained constructor, so ThisPtr already
        /// resolves to the new native pointer here.
        /// </summary>
        public PackageManager() : this(global::WinRT.ActivationFactory<PackageManager>.ActivateInstance<global::WinRT.Interop.IUnknownVftbl>())
        {
            // Associates this managed wrapper with the native pointer in the ComWrappers support
            // layer, which ties the wrapper to the native instance it just activated.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // Finishes ComWrappers setup for the reference in _inner. Like the registration above,
            // it reads _inner, so both calls depend on the chained constructor having run first.
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// Reads the pointer from _inner, falling back to NativeObject when _inner is null. This
        /// pointer is the value that the equality operators and GetHashCode compare.
        /// </summary>
        private nint ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageManager => _inner;
        /// <summary>
        /// One-time, thread-safe query for IPackageManager2. CompareExchange stores the new
        /// reference only if the field is still null. If it stored ours, it returns null and ??
        /// reads the field, which now holds ours. If another thread stored first, it returns that
        /// thread's reference and ours is dropped, so all callers share one reference.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IPackageManager2() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IPackageManager2, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(new Guid(InterfaceGuidStrings.IPackageManager2())), null) ?? ___objRef_global__Microsoft_Management_Deployment_IPackageManager2;
        /// <summary>
        /// Reads the cached field first and calls the Make method only while it is still null, so
        /// in the usual case the native query runs once per wrapper.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageManager2 => ___objRef_global__Microsoft_Management_Deployment_IPackageManager2 ?? Make___objRef_global__Microsoft_Management_Deployment_IPackageManager2();
        /// <summary>
        /// Same once-only query pattern for IPackageManager3, whose reference is used by
        /// UpgradePackageAsync, UninstallPackageAsync and GetUninstallProgress.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IPackageManager3() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IPackageManager3, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(new Guid(InterfaceGuidStrings.IPackageManager3())), null) ?? ___objRef_global__Microsoft_Management_Deployment_IPackageManager3;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageManager3 => ___objRef_global__Microsoft_Management_Deployment_IPackageManager3 ?? Make___objRef_global__Microsoft_Management_Deployment_IPackageManager3();
        /// <summary>
        /// Same once-only query pattern for IPackageManager4, whose reference backs
        /// DownloadPackageAsync and GetDownloadProgress.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IPackageManager4() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IPackageManager4, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(new Guid(InterfaceGuidStrings.IPackageManager4())), null) ?? ___objRef_global__Microsoft_Management_Deployment_IPackageManager4;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageManager4 => ___objRef_global__Microsoft_Management_Deployment_IPackageManager4 ?? Make___objRef_global__Microsoft_Management_Deployment_IPackageManager4();
        /// <summary>
        /// Same once-only query pattern for IPackageManager5, whose reference backs
        /// RepairPackageAsync.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IPackageManager5() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IPackageManager5, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(new Guid(InterfaceGuidStrings.IPackageManager5())), null) ?? ___objRef_global__Microsoft_Management_Deployment_IPackageManager5;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageManager5 => ___objRef_global__Microsoft_Management_Deployment_IPackageManager5 ?? Make___objRef_global__Microsoft_Management_Deployment_IPackageManager5();
        private global::Microsoft.Management.Deployment.IPackageManager _default => null;
        /// <summary>
        /// Creates a <see cref="PackageManager"/> from the native object pointed to by the provided pointer.
        /// </summary>
        /// <remarks>
        /// Using the <see cref="ABI"/> namespace directly may be required to avoid ambiguity in some cases.
        /// </remarks>
        public static global::Microsoft.Management.Deployment.PackageManager FromAbi(nint thisPtr) => thisPtr == IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Microsoft.Management.Deployment.PackageManager>.FromAbi(thisPtr);

        /// <summary>
        /// Narrows the given reference to IPackageManager by its interface GUID before storing it.
        /// The public constructor chains here, so every method that forwards through _inner gets
        /// that interface.
        /// </summary>
        internal PackageManager(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(new Guid(InterfaceGuidStrings.IPackageManager()));
        }

        /// <summary>
        /// A null operand maps to a zero pointer. Two nulls therefore compare equal, while a null
        /// and a live wrapper do not. Two different wrappers over the same native pointer also
        /// compare equal, for example two wrappers both holding pointer 0x1000.
        /// </summary>
        public static bool operator ==(PackageManager x, PackageManager y) => (x?.ThisPtr ?? IntPtr.Zero) == (y?.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(PackageManager x, PackageManager y) => !(x == y);
        public bool Equals(PackageManager other) => this == other;
        public override bool Equals(object obj) => obj is PackageManager other && this == other;
        /// <summary>
        /// Hashes the same pointer that == compares, so wrappers that compare equal always produce
        /// equal hash codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Creates the query-interface cache with the same CompareExchange pattern, so concurrent
        /// first accesses all end up using a single dictionary.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null) ?? _queryInterfaceCache;
        ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Same lazy, race-tolerant creation for the additional type data dictionary.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData() => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null) ?? _additionalTypeData;
        ConcurrentDictionary<RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        public global::System.Collections.Generic.IReadOnlyList<global::Microsoft.Management.Deployment.PackageCatalogReference> GetPackageCatalogs()
        {
            // Forwards through the base interface reference, so this call never triggers the lazy
            // queries for the later interfaces.
            return ABI.Microsoft.Management.Deployment.IPackageManagerMethods.GetPackageCatalogs(_objRef_global__Microsoft_Management_Deployment_IPackageManager);
        }

        public global::Microsoft.Management.Deployment.PackageCatalogReference GetPredefinedPackageCatalog(global::Microsoft.Management.Deployment.PredefinedPackageCatalog predefinedPackageCatalog)
        {
            return ABI.Microsoft.Management.Deployment.IPackageManagerMethods.GetPredefinedPackageCatalog(_objRef_global__Microsoft_Management_Deployment_IPackageManager, predefinedPackageCatalog);
        }

        public global::Microsoft.Management.Deployment.PackageCatalogReference GetLocalPackageCatalog(global::Microsoft.Management.Deployment.LocalPackageCatalog localPackageCatalog)
        {
            return ABI.Microsoft.Management.Deployment.IPackageManagerMethods.GetLocalPackageCatalog(_objRef_global__Microsoft_Management_Deployment_IPackageManager, localPackageCatalog);
        }

        public global::Microsoft.Management.Deployment.PackageCatalogReference GetPackageCatalogByName(string catalogName)
        {
            return ABI.Microsoft.Management.Deployment.IPackageManagerMethods.GetPackageCatalogByName(_objRef_global__Microsoft_Management_Deployment_IPackageManager, catalogName);
        }

        public global::Microsoft.Management.Deployment.PackageCatalogReference CreateCompositePackageCatalog(global::Microsoft.Management.Deployment.CreateCompositePackageCatalogOptions options)
        {
            return ABI.Microsoft.Management.Deployment.IPackageManagerMethods.CreateCompositePackageCatalog(_objRef_global__Microsoft_Management_Deployment_IPackageManager, options);
        }

        public global::Windows.Foundation.IAsyncOperationWithProgress<global::Microsoft.Management.Deployment.InstallResult, global::Microsoft.Management.Deployment.InstallProgress> InstallPackageAsync(global::Microsoft.Management.Deployment.CatalogPackage package, global::Microsoft.Management.Deployment.InstallOptions options)
        {
            return ABI.Microsoft.Management.Deployment.IPackageManagerMethods.InstallPackageAsync(_objRef_global__Microsoft_Management_Deployment_IPackageManager, package, options);
        }

        public global::Windows.Foundation.IAsyncOperationWithProgress<global::Microsoft.Management.Deployment.InstallResult, global::Microsoft.Management.Deployment.InstallProgress> GetInstallProgress(global::Microsoft.Management.Deployment.CatalogPackage package, global::Microsoft.Management.Deployment.PackageCatalogInfo catalogInfo)
        {
            // Goes through the IPackageManager2 reference, so the first call to this method on a
            // wrapper triggers that interface's query.
            return ABI.Microsoft.Management.Deployment.IPackageManager2Methods.GetInstallProgress(_objRef_global__Microsoft_Management_Deployment_IPackageManager2, package, catalogInfo);
        }

        public global::Windows.Foundation.IAsyncOperationWithProgress<global::Microsoft.Management.Deployment.InstallResult, global::Microsoft.Management.Deployment.InstallProgress> UpgradePackageAsync(global::Microsoft.Management.Deployment.CatalogPackage package, global::Microsoft.Management.Deployment.InstallOptions options)
        {
            // Uses the IPackageManager3 reference, which is shared with the uninstall methods
            // below. Whichever of these three methods runs first performs the query.
            return ABI.Microsoft.Management.Deployment.IPackageManager3Methods.UpgradePackageAsync(_objRef_global__Microsoft_Management_Deployment_IPackageManager3, package, options);
        }

        public global::Windows.Foundation.IAsyncOperationWithProgress<global::Microsoft.Management.Deployment.UninstallResult, global::Microsoft.Management.Deployment.UninstallProgress> UninstallPackageAsync(global::Microsoft.Management.Deployment.CatalogPackage package, global::Microsoft.Management.Deployment.UninstallOptions options)
        {
            return ABI.Microsoft.Management.Deployment.IPackageManager3Methods.UninstallPackageAsync(_objRef_global__Microsoft_Management_Deployment_IPackageManager3, package, options);
        }

        public global::Windows.Foundation.IAsyncOperationWithProgress<global::Microsoft.Management.Deployment.UninstallResult, global::Microsoft.Management.Deployment.UninstallProgress> GetUninstallProgress(global::Microsoft.Management.Deployment.CatalogPackage package, global::Microsoft.Management.Deployment.PackageCatalogInfo catalogInfo)
        {
            return ABI.Microsoft.Management.Deployment.IPackageManager3Methods.GetUninstallProgress(_objRef_global__Microsoft_Management_Deployment_IPackageManager3, package, catalogInfo);
        }

        public global::Windows.Foundation.IAsyncOperationWithProgress<global::Microsoft.Management.Deployment.DownloadResult, global::Microsoft.Management.Deployment.PackageDownloadProgress> DownloadPackageAsync(global::Microsoft.Management.Deployment.CatalogPackage package, global::Microsoft.Management.Deployment.DownloadOptions options)
        {
            // Uses the IPackageManager4 reference, which is queried when it or GetDownloadProgress
            // is first called.
            return ABI.Microsoft.Management.Deployment.IPackageManager4Methods.DownloadPackageAsync(_objRef_global__Microsoft_Management_Deployment_IPackageManager4, package, options);
        }

        public global::Windows.Foundation.IAsyncOperationWithProgress<global::Microsoft.Management.Deployment.DownloadResult, global::Microsoft.Management.Deployment.PackageDownloadProgress> GetDownloadProgress(global::Microsoft.Management.Deployment.CatalogPackage package, global::Microsoft.Management.Deployment.PackageCatalogInfo catalogInfo)
        {
            return ABI.Microsoft.Management.Deployment.IPackageManager4Methods.GetDownloadProgress(_objRef_global__Microsoft_Management_Deployment_IPackageManager4, package, catalogInfo);
        }

        public global::Windows.Foundation.IAsyncOperationWithProgress<global::Microsoft.Management.Deployment.RepairResult, global::Microsoft.Management.Deployment.RepairProgress> RepairPackageAsync(global::Microsoft.Management.Deployment.CatalogPackage package, global::Microsoft.Management.Deployment.RepairOptions options)
        {
            // Uses the IPackageManager5 reference, which is queried on the first repair call.
            return ABI.Microsoft.Management.Deployment.IPackageManager5Methods.RepairPackageAsync(_objRef_global__Microsoft_Management_Deployment_IPackageManager5, package, options);
        }

        /// <summary>Determines whether a C# <see cref="InterfaceImplementationAttribute" /> exists on a given <paramref name="iid" />.</summary>
        /// <param name="iid">The Interface ID.</param>
        /// <returns>
        ///   <see langword="true" /> if the interface is overridable and a C# implementation exists; otherwise <see langword="false" />.
        /// </returns>
        private bool IsOverridableInterface(Guid iid)
        {
            // No interface is treated as overridable, so in GetInterface only the IInspectable
            // check can force a NotHandled result before the native lookup runs.
            return false;
        }

        /// <summary>
        /// Provides a custom implementation for an <see cref="global::System.Guid"/> to vtable-exposed interface lookup during a <see cref="global::WinRT.ICustomQueryInterface.GetInterface(ref Guid, out nint)"/> call.
        /// </summary>
        /// <param name="iid">The interface ID for which to lookup a vtable.</param>
        /// <param name="ppv">The vtable pointer for the associated interface, if implemented.</param>
        /// <returns>true if the instance supports the interface; otherwise, false.</returns>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            // Cleared before any branch, so the IInspectable early return hands back a zero
            // pointer.
            ppv = IntPtr.Zero;

            // IInspectable requests are declined here so the runtime's own handling answers them
            // instead of the wrapped native object.
            if (IsOverridableInterface(iid) || InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT. Any non-negative value counts as success, following the
            // COM convention where 0 and 1 are both success codes. The interface pointer the
            // native object produced is then returned as handled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
