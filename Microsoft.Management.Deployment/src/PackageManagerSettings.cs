/*
 * Wraps a native settings object held in _inner. Each of its three setters forwards a string to
 * the matching ABI helper and returns that helper's bool result unchanged. The public constructor
 * activates a new native instance. The internal constructor narrows an existing reference to the
 * settings interface. Equality and hashing follow the native pointer, and the runtime-support
 * dictionaries are created on first access.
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
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.Management.Deployment.PackageManagerSettings))]
    [global::WinRT.ProjectedRuntimeClassAttribute(typeof(global::Microsoft.Management.Deployment.IPackageManagerSettings))]
    [global::WinRT.ObjectReferenceWrapperAttribute("_inner")]
    [global::Windows.Foundation.Metadata.ContractVersionAttribute(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 262144u)]
    public sealed partial class PackageManagerSettings : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Activates a new native settings object and chains to the internal constructor.
        /// Registration and ComWrappers setup in the body then read the _inner value that
        /// constructor stored.
        /// </summary>
        public PackageManagerSettings() : this(global::WinRT.ActivationFactory<PackageManagerSettings>.ActivateInstance<global::WinRT.Interop.IUnknownVftbl>())
        {
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// Pointer taken from _inner, with NativeObject as the fallback; it is the value that ==,
        /// != and GetHashCode work from.
        /// </summary>
        private nint ThisPtr => _inner?.ThisPtr ?? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageManagerSettings => _inner;
        private global::Microsoft.Management.Deployment.IPackageManagerSettings _default => null;
        /// <summary>
        /// Creates a <see cref="PackageManagerSettings"/> from the native object pointed to by the provided pointer.
        /// </summary>
        /// <remarks>
        /// Using the <see cref="ABI"/> namespace directly may be required to avoid ambiguity in some cases.
        /// </remarks>
        public static global::Microsoft.Management.Deployment.PackageManagerSettings FromAbi(nint thisPtr) => thisPtr == IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::Microsoft.Management.Deployment.PackageManagerSettings>.FromAbi(thisPtr);

        internal PackageManagerSettings(global::WinRT.IObjectReference objRef)
        {
            // Every public method in this class forwards through _inner, so narrowing it here to
            // the settings interface GUID is what lets those calls reach the right native methods.
            _inner = objRef.As(new Guid(InterfaceGuidStrings.IPackageManagerSettings()));
        }

        /// <summary>
        /// Null operands are treated as a zero pointer. Two null references are equal, and two
        /// wrappers over one native object are equal even though they are different managed
        /// instances.
        /// </summary>
        public static bool operator ==(PackageManagerSettings x, PackageManagerSettings y) => (x?.ThisPtr ?? IntPtr.Zero) == (y?.ThisPtr ?? IntPtr.Zero);
        public static bool operator !=(PackageManagerSettings x, PackageManagerSettings y) => !(x == y);
        public bool Equals(PackageManagerSettings other) => this == other;
        public override bool Equals(object obj) => obj is PackageManagerSettings other && this == other;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// CompareExchange installs the new dictionary only if none exists yet. A thread that loses
        /// the race uses the winner's dictionary, so one cache serves the object.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache() => global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null) ?? _queryInterfaceCache;
        ConcurrentDictionary<RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData() => global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null) ?? _additionalTypeData;
        ConcurrentDictionary<RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        public bool SetCallerIdentifier(string callerIdentifier)
        {
            // The bool comes straight from the native call, and no check is made on the string
            // before forwarding it.
            return ABI.Microsoft.Management.Deployment.IPackageManagerSettingsMethods.SetCallerIdentifier(_objRef_global__Microsoft_Management_Deployment_IPackageManagerSettings, callerIdentifier);
        }

        public bool SetStateIdentifier(string stateIdentifier)
        {
            // Forwards the state identifier string through the same interface reference and
            // returns the native result as is.
            return ABI.Microsoft.Management.Deployment.IPackageManagerSettingsMethods.SetStateIdentifier(_objRef_global__Microsoft_Management_Deployment_IPackageManagerSettings, stateIdentifier);
        }

        public bool SetUserSettings(string settingsContent)
        {
            // Passes the settings content string to the native object whole. Any parsing or
            // validation happens on the native side, and only its bool result comes back.
            return ABI.Microsoft.Management.Deployment.IPackageManagerSettingsMethods.SetUserSettings(_objRef_global__Microsoft_Management_Deployment_IPackageManagerSettings, settingsContent);
        }

        /// <summary>Determines whether a C# <see cref="InterfaceImplementationAttribute" /> exists on a given <paramref name="iid" />.</summary>
        /// <param name="iid">The Interface ID.</param>
        /// <returns>
        ///   <see langword="true" /> if the interface is overridable and a C# implementation exists; otherwise <see langword="false" />.
        /// </returns>
        private bool IsOverridableInterface(Guid iid)
        {
            // Returning false means GetInterface never skips the native lookup on account of an
            // overridable interface.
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
            // Set to zero first so that the IInspectable branch returns no pointer.
            ppv = IntPtr.Zero;

            if (IsOverridableInterface(iid) || InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT from TryAs marks success, and the pointer it wrote into ppv
            // is what the runtime receives.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
