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
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Management.Deployment.PackageInstallerInstalledStatus))]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(global::Microsoft.Management.Deployment.IPackageInstallerInstalledStatus))]
    [global::WinRT.ObjectReferenceWrapperAttribute("_inner")]
    [global::Windows.Foundation.Metadata.ContractVersionAttribute(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 327680u)]
    public sealed partial class PackageInstallerInstalledStatus : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// When _inner is null, the pointer comes from the object reference exposed through
        /// IWinRTObject. Equality and hashing both read this value.
        /// </summary>
        private nint ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageInstallerInstalledStatus => _inner;
        private global::Microsoft.Management.Deployment.IPackageInstallerInstalledStatus _default => null;
        /// <summary>
        /// Creates a <see cref="PackageInstallerInstalledStatus"/> from the native object pointed to by the provided pointer.
        /// </summary>
        /// <remarks>
        /// Using the <see cref="ABI"/> namespace directly may be required to avoid ambiguity in some cases.
        /// </remarks>
        public static global::Microsoft.Management.Deployment.PackageInstallerInstalledStatus FromAbi(nint thisPtr) => thisPtr == IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Microsoft.Management.Deployment.PackageInstallerInstalledStatus>.FromAbi(thisPtr);

        /// <summary>
        /// Wraps an object reference the runtime already holds. Only
        /// IPackageInstallerInstalledStatus is requested here, so every member below goes through
        /// that one interface.
        /// </summary>
        internal PackageInstallerInstalledStatus(global::WinRT.IObjectReference objRef)
        {
            // The reference is narrowed to the class's default interface up front. An object that
            // does not expose it fails here, at construction, rather than later on first member
            // access.
            _inner = objRef.As(new Guid(InterfaceGuidStrings.IPackageInstallerInstalledStatus()));
        }

        /// <summary>
        /// Equality is identity of the native interface pointer, not comparison of field values.
        /// Two null operands are equal because both map to IntPtr.Zero.
        /// </summary>
        public static bool operator ==(PackageInstallerInstalledStatus x, PackageInstallerInstalledStatus y) => (x?.ThisPtr ?? IntPtr.Zero) == (y?.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(PackageInstallerInstalledStatus x, PackageInstallerInstalledStatus y) => !(x == y);
        public bool Equals(PackageInstallerInstalledStatus other) => this == other;
        /// <summary>
        /// Objects of any other type are never equal, even when they wrap the same native object.
        /// </summary>
        public override bool Equals(object obj) => obj is PackageInstallerInstalledStatus other && this == other;
        /// <summary>
        /// The hash comes from the same pointer that == compares, so equal wrappers always hash
        /// alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// CompareExchange publishes a dictionary only if none is stored yet. A thread that loses
        /// the race drops its own dictionary and returns the winner's, so every caller shares one
        /// cache.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null) ?? _queryInterfaceCache;
        ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// This uses the same first-writer-wins rule as the query-interface cache above.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData() => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null) ?? _additionalTypeData;
        ConcurrentDictionary<RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        public global::Microsoft.Management.Deployment.PackageInstallerInfo InstallerInfo
        {
            // Every read crosses into the native object; the wrapper caches nothing between calls.
            get => ABI.Microsoft.Management.Deployment.IPackageInstallerInstalledStatusMethods.get_InstallerInfo(_objRef_global__Microsoft_Management_Deployment_IPackageInstallerInstalledStatus);
        }

        public global::System.Collections.Generic.IReadOnlyList<global::Microsoft.Management.Deployment.InstalledStatus> InstallerInstalledStatus
        {
            // The list is fetched from the native object on each read, so two reads can return
            // different list objects.
            get => ABI.Microsoft.Management.Deployment.IPackageInstallerInstalledStatusMethods.get_InstallerInstalledStatus(_objRef_global__Microsoft_Management_Deployment_IPackageInstallerInstalledStatus);
        }

        /// <summary>Determines whether a C# <see cref="InterfaceImplementationAttribute" /> exists on a given <paramref name="iid" />.</summary>
        /// <param name="iid">The Interface ID.</param>
        /// <returns>
        ///   <see langword="true" /> if the interface is overridable and a C# implementation exists; otherwise <see langword="false" />.
        /// </returns>
        private bool IsOverridableInterface(Guid iid)
        {
            // Always false, so no IID is ever claimed for a managed override, and GetInterface
            // below only special-cases IInspectable.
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
            // Cleared first so every NotHandled path returns a null pointer to the caller.
            ppv = IntPtr.Zero;

            // IInspectable is left to the runtime's default handling instead of being answered
            // from the native object.
            if (IsOverridableInterface(iid) || InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // TryAs returns an HRESULT, and any non-negative value counts as success. On success
            // ppv holds the interface pointer from the native object.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
