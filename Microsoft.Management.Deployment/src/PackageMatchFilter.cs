/*
 * Wraps a native match filter that holds three values: a field, a match option and a string value.
 * Each property getter and setter makes a fresh call through the ABI helpers, so this wrapper
 * keeps no copy of those values. A read after a write returns whatever the native object reports.
 * The public constructor creates an empty native filter for a caller to fill in. The internal
 * constructor wraps an existing reference. Equality follows the native pointer.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using WinRT;
using WinRT.Interop;

namespace Microsoft.Management.Deployment
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Microsoft.Management.Deployment")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Management.Deployment.PackageMatchFilter))]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(global::Microsoft.Management.Deployment.IPackageMatchFilter))]
    [global::WinRT.ObjectReferenceWrapperAttribute("_inner")]
    [global::Windows.Foundation.Metadata.ContractVersionAttribute(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 65536u)]
    public sealed partial class PackageMatchFilter : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Activates a new native filter. Its three properties hold whatever the native object
        /// starts with until a setter is called.
        /// </summary>
        public PackageMatchFilter() : this(global::WinRT.ActivationFactory<PackageMatchFilter>.ActivateInstance<global::WinRT.Interop.IUnknownVftbl>())
        {
            // Registers the wrapper against the pointer that the chained constructor has just
            // stored in _inner.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// Uses _inner's pointer when present and otherwise falls back to NativeObject. That
        /// pointer drives both equality and hashing.
        /// </summary>
        private nint ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageMatchFilter => _inner;
        private global::Microsoft.Management.Deployment.IPackageMatchFilter _default => null;
        /// <summary>
        /// Creates a <see cref="PackageMatchFilter"/> from the native object pointed to by the provided pointer.
        /// </summary>
        /// <remarks>
        /// Using the <see cref="ABI"/> namespace directly may be required to avoid ambiguity in some cases.
        /// </remarks>
        public static global::Microsoft.Management.Deployment.PackageMatchFilter FromAbi(nint thisPtr) => thisPtr == IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Microsoft.Management.Deployment.PackageMatchFilter>.FromAbi(thisPtr);

        internal PackageMatchFilter(global::WinRT.IObjectReference objRef)
        {
            // Narrows the incoming reference to the filter interface GUID, which the property
            // accessors below rely on for every get and set.
            _inner = objRef.As(new Guid(InterfaceGuidStrings.IPackageMatchFilter()));
        }

        /// <summary>
        /// Compares native pointers, with null treated as zero. Two wrappers returned for the same
        /// native filter are equal, and assigning a property through one is visible through the
        /// other because both forward to that single object.
        /// </summary>
        public static bool operator ==(PackageMatchFilter x, PackageMatchFilter y) => (x?.ThisPtr ?? IntPtr.Zero) == (y?.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(PackageMatchFilter x, PackageMatchFilter y) => !(x == y);
        public bool Equals(PackageMatchFilter other) => this == other;
        public override bool Equals(object obj) => obj is PackageMatchFilter other && this == other;
        /// <summary>
        /// Hash derives from the same pointer as ==, keeping hashed collections consistent with
        /// equality.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Lazily creates the query-interface cache. The CompareExchange plus ?? lets a losing
        /// thread pick up the dictionary that another thread installed.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null) ?? _queryInterfaceCache;
        ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData() => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null) ?? _additionalTypeData;
        ConcurrentDictionary<RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        public global::Microsoft.Management.Deployment.PackageMatchField Field
        {
            // Each read crosses to the native object, so repeated reads in a loop each make a
            // separate call.
            get => ABI.Microsoft.Management.Deployment.IPackageMatchFilterMethods.get_Field(_objRef_global__Microsoft_Management_Deployment_IPackageMatchFilter);
            // The value is sent to the native object immediately; nothing is buffered in the
            // wrapper.
            set => ABI.Microsoft.Management.Deployment.IPackageMatchFilterMethods.set_Field(_objRef_global__Microsoft_Management_Deployment_IPackageMatchFilter, value);
        }

        public global::Microsoft.Management.Deployment.PackageFieldMatchOption Option
        {
            // Reads the match option from the native filter on every access.
            get => ABI.Microsoft.Management.Deployment.IPackageMatchFilterMethods.get_Option(_objRef_global__Microsoft_Management_Deployment_IPackageMatchFilter);
            // Writes the option straight through to the native object.
            set => ABI.Microsoft.Management.Deployment.IPackageMatchFilterMethods.set_Option(_objRef_global__Microsoft_Management_Deployment_IPackageMatchFilter, value);
        }

        public string Value
        {
            // Returns the string the native object currently holds, fetched anew on each read.
            get => ABI.Microsoft.Management.Deployment.IPackageMatchFilterMethods.get_Value(_objRef_global__Microsoft_Management_Deployment_IPackageMatchFilter);
            // Hands the string to the native setter as is, with no check or change on this side.
            set => ABI.Microsoft.Management.Deployment.IPackageMatchFilterMethods.set_Value(_objRef_global__Microsoft_Management_Deployment_IPackageMatchFilter, value);
        }

        /// <summary>Determines whether a C# <see cref="InterfaceImplementationAttribute" /> exists on a given <paramref name="iid" />.</summary>
        /// <param name="iid">The Interface ID.</param>
        /// <returns>
        ///   <see langword="true" /> if the interface is overridable and a C# implementation exists; otherwise <see langword="false" />.
        /// </returns>
        private bool IsOverridableInterface(Guid iid)
        {
            // Because this is false, in GetInterface only the IInspectable comparison can end the
            // lookup early.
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
            // Zeroed up front so that the early NotHandled return for IInspectable carries no
            // pointer.
            ppv = IntPtr.Zero;

            // IInspectable requests get NotHandled, which leaves them to the runtime's default
            // handling instead of this object's native query.
            if (IsOverridableInterface(iid) || InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT from TryAs means the native filter supports the interface,
            // and the pointer TryAs wrote into ppv is returned as handled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
