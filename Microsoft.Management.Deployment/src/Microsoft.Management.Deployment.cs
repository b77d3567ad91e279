namespace Microsoft.Management.Deployment
{
    [WinRT.WindowsRuntimeType("Microsoft.Management.Deployment")]
    [WinRT.WindowsRuntimeHelperType(typeof(ABI.Microsoft.Management.Deployment.AuthenticationArguments))]
    [WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Management.Deployment.IAuthenticationArguments))]
    [WinRT.ObjectReferenceWrapper("_inner")]
    [Windows.Foundation.Metadata.ContractVersion(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 655360u)]
    public sealed partial class AuthenticationArguments : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject
    {
        /// <summary>
        /// Falls back to the native object only while _inner is unset; once constructed, identity,
        /// equality and hashing all use this pointer.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        private WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IAuthenticationArguments => _inner;

        /// <summary>
        /// Always null; members here call the interface methods directly through the object
        /// reference rather than through this property.
        /// </summary>
        private IAuthenticationArguments _default => null;
        /// <summary>
        /// Creates a projected Windows Runtime type.
        /// </summary>
        public AuthenticationArguments() : this(WinRT.ActivationFactory<global::Microsoft.Management.Deployment.AuthenticationArguments>.ActivateInstance<WinRT.Interop.IUnknownVftbl>())
        {
            // The wrapper is registered against its native pointer right after activation, so the
            // same native object later marshalled back maps to this instance instead of a fresh
            // wrapper.
            WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            // Runs after registration so the wrapper's lifetime tracking is set up on an object
            // that is already registered.
            WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Provides a <see cref="WinRT.IWinRTObject"/> based type conversion from ABI.
        /// </summary>
        /// <param name='thisPtr'>The object instance pointer.</param>
        /// <returns>The projected object for the runtime class.</returns>
        /// <remarks>
        /// This method is used to convert an ABI object reference received from WinRT APIs 
        /// into its runtime callable wrapper (RCW). The RCW then implements the projected WinRT type's interface
        /// and translates each call into its ABI counterpart automatically.
        /// </remarks>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static global::Microsoft.Management.Deployment.AuthenticationArguments FromAbi(nint thisPtr) => thisPtr == default ? null : WinRT.MarshalInspectable<global::Microsoft.Management.Deployment.AuthenticationArguments>.FromAbi(thisPtr);

        /// <summary>
        /// Provides a <see cref="WinRT.IWinRTObject"/> based type conversion from ABI.
        /// </summary>
        internal AuthenticationArguments(WinRT.IObjectReference obj)
        {
            // The incoming reference is re-queried for this class's own interface, so the wrapper
            // always holds a pointer to that interface, not whatever interface the caller passed
            // in.
            _inner = obj.As(new global::System.Guid(global::ABI.Microsoft.Management.Deployment.AuthenticationArguments.IIDGuid));
        }
        /// <summary>
        /// Indicates that two projected reference types are equal.
        /// </summary>
        /// <param name='x'>One projected instance.</param>
        /// <param name='y'>A different projected instance.</param>
        /// <returns>`true` if the two objects are equal; `false` otherwise.</returns>
        public static bool operator ==(global::Microsoft.Management.Deployment.AuthenticationArguments x, global::Microsoft.Management.Deployment.AuthenticationArguments y) => (x is null ? default : x.ThisPtr) == (y is null ? default : y.ThisPtr);
        /// <summary>
        /// Indicates that two projected reference types are not equal.
        /// </summary>
        /// <param name='x'>One projected instance.</param>
        /// <param name='y'>A different projected instance.</param>
        /// <returns>`true` if the two objects are not equal; `false` otherwise.</returns>
        public static bool operator !=(global::Microsoft.Management.Deployment.AuthenticationArguments x, global::Microsoft.Management.Deployment.AuthenticationArguments y) => !(x == y);
        /// <summary>
        /// Indicates that an object is equal to the current instance.
        /// </summary>
        /// <param name='other'>An object to compare.</param>
        /// <returns>`true` if obj is the same type and value; `false` otherwise.</returns>
        public bool Equals(global::Microsoft.Management.Deployment.AuthenticationArguments other) => this == other;
        /// <summary>
        /// Indicates that an object is equal to the current instance.
        /// </summary>
        /// <param name='obj'>An object to compare.</param>
        /// <returns>`true` if obj is the same type and value; `false` otherwise.</returns>
        public override bool Equals(object obj) => obj is global::Microsoft.Management.Deployment.AuthenticationArguments that && this == that;
        /// <summary>
        /// Returns the hash code for the current instance.
        /// </summary>
        /// <returns>The hash code for the current instance.</returns>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        /// <summary>
        /// Reports that the native object can be unwrapped, so marshalling can pass the existing
        /// native pointer back instead of wrapping this object again.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Two threads can race to create the cache; CompareExchange publishes only the first
            // dictionary, and the loser falls back to reading the field so every caller shares one
            // instance.
            return global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null) ?? _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same single-publication pattern as the interface cache: only the first dictionary
            // created under a race is kept.
            return global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null) ?? _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        public string AuthenticationAccount
        {
            // Each property read and write crosses to the native object on every call; nothing is
            // cached on the managed side.
            get => global::ABI.Microsoft.Management.Deployment.IAuthenticationArgumentsMethods.get_AuthenticationAccount(_objRef_global__Microsoft_Management_Deployment_IAuthenticationArguments);
            set => global::ABI.Microsoft.Management.Deployment.IAuthenticationArgumentsMethods.set_AuthenticationAccount(_objRef_global__Microsoft_Management_Deployment_IAuthenticationArguments, value);
        }
        public global::Microsoft.Management.Deployment.AuthenticationMode AuthenticationMode
        {
            get => global::ABI.Microsoft.Management.Deployment.IAuthenticationArgumentsMethods.get_AuthenticationMode(_objRef_global__Microsoft_Management_Deployment_IAuthenticationArguments);
            set => global::ABI.Microsoft.Management.Deployment.IAuthenticationArgumentsMethods.set_AuthenticationMode(_objRef_global__Microsoft_Management_Deployment_IAuthenticationArguments, value);
        }
        /// <summary>
        /// Always false, so no interface is ever treated as overridable and the first check rests
        /// on the IInspectable comparison alone.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is left unhandled so the runtime answers it itself; answering it here
            // would hand out the native object's identity in place of the wrapper's.
            if (IsOverridableInterface(iid) || global::WinRT.InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // Any other interface is forwarded to the native object; a non-negative HRESULT means
            // the query succeeded and ppv holds the pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            // A failed native query is reported as NotHandled, letting the runtime go on with its
            // default lookup rather than failing outright.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
namespace Microsoft.Management.Deployment
{
    [WinRT.WindowsRuntimeType("Microsoft.Management.Deployment")]
    [WinRT.WindowsRuntimeHelperType(typeof(ABI.Microsoft.Management.Deployment.AuthenticationInfo))]
    [WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Management.Deployment.IAuthenticationInfo))]
    [WinRT.ObjectReferenceWrapper("_inner")]
    [Windows.Foundation.Metadata.ContractVersion(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 655360u)]
    public sealed partial class AuthenticationInfo : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject
    {
        /// <summary>
        /// Same pointer rule as the other wrappers: _inner is used once set, and equality and
        /// hashing depend on it.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        private WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IAuthenticationInfo => _inner;

        private IAuthenticationInfo _default => null;
        /// <summary>
        /// Provides a <see cref="WinRT.IWinRTObject"/> based type conversion from ABI.
        /// </summary>
        /// <param name='thisPtr'>The object instance pointer.</param>
        /// <returns>The projected object for the runtime class.</returns>
        /// <remarks>
        /// This method is used to convert an ABI object reference received from WinRT APIs 
        /// into its runtime callable wrapper (RCW). The RCW then implements the projected WinRT type's interface
        /// and translates each call into its ABI counterpart automatically.
        /// </remarks>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static global::Microsoft.Management.Deployment.AuthenticationInfo FromAbi(nint thisPtr) => thisPtr == default ? null : WinRT.MarshalInspectable<global::Microsoft.Management.Deployment.AuthenticationInfo>.FromAbi(thisPtr);

        /// <summary>
        /// Provides a <see cref="WinRT.IWinRTObject"/> based type conversion from ABI.
        /// </summary>
        internal AuthenticationInfo(WinRT.IObjectReference obj)
        {
            // Holds the reference as this class's own interface, queried from whatever reference
            // was passed in.
            _inner = obj.As(new global::System.Guid(global::ABI.Microsoft.Management.Deployment.AuthenticationInfo.IIDGuid));
        }
        /// <summary>
        /// Indicates that two projected reference types are equal.
        /// </summary>
        /// <param name='x'>One projected instance.</param>
        /// <param name='y'>A different projected instance.</param>
        /// <returns>`true` if the two objects are equal; `false` otherwise.</returns>
        public static bool operator ==(global::Microsoft.Management.Deployment.AuthenticationInfo x, global::Microsoft.Management.Deployment.AuthenticationInfo y) => (x is null ? default : x.ThisPtr) == (y is null ? default : y.ThisPtr);
        /// <summary>
        /// Indicates that two projected reference types are not equal.
        /// </summary>
        /// <param name='x'>One projected instance.</param>
        /// <param name='y'>A different projected instance.</param>
        /// <returns>`true` if the two objects are not equal; `false` otherwise.</returns>
        public static bool operator !=(global::Microsoft.Management.Deployment.AuthenticationInfo x, global::Microsoft.Management.Deployment.AuthenticationInfo y) => !(x == y);
        /// <summary>
        /// Indicates that an object is equal to the current instance.
        /// </summary>
        /// <param name='other'>An object to compare.</param>
        /// <returns>`true` if obj is the same type and value; `false` otherwise.</returns>
        public bool Equals(global::Microsoft.Management.Deployment.AuthenticationInfo other) => this == other;
        /// <summary>
        /// Indicates that an object is equal to the current instance.
        /// </summary>
        /// <param name='obj'>An object to compare.</param>
        /// <returns>`true` if obj is the same type and value; `false` otherwise.</returns>
        public override bool Equals(object obj) => obj is global::Microsoft.Management.Deployment.AuthenticationInfo that && this == that;
        /// <summary>
        /// Returns the hash code for the current instance.
        /// </summary>
        /// <returns>The hash code for the current instance.</returns>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            return global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null) ?? _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            return global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null) ?? _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// This class exposes only getters; its values are read from the native object on each
        /// access.
        /// </summary>
        public global::Microsoft.Management.Deployment.AuthenticationType AuthenticationType => global::ABI.Microsoft.Management.Deployment.IAuthenticationInfoMethods.get_AuthenticationType(_objRef_global__Microsoft_Management_Deployment_IAuthenticationInfo);
        public global::Microsoft.Management.Deployment.MicrosoftEntraIdAuthenticationInfo MicrosoftEntraIdAuthenticationInfo => global::ABI.Microsoft.Management.Deployment.IAuthenticationInfoMethods.get_MicrosoftEntraIdAuthenticationInfo(_objRef_global__Microsoft_Management_Deployment_IAuthenticationInfo);
        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is left to the runtime so the wrapper keeps its own identity for that
            // interface.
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
namespace Microsoft.Management.Deployment
{
    [WinRT.WindowsRuntimeType("Microsoft.Management.Deployment")]
    [WinRT.WindowsRuntimeHelperType(typeof(ABI.Microsoft.Management.Deployment.CatalogPackage))]
    [WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Management.Deployment.ICatalogPackage))]
    [WinRT.ObjectReferenceWrapper("_inner")]
    [Windows.Foundation.Metadata.ContractVersion(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 65536u)]
    public sealed partial class CatalogPackage : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject
    {
        /// <summary>
        /// Identity for equality and hashing comes from this pointer, so it must stay stable for
        /// the object's lifetime.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        private WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_ICatalogPackage => _inner;

        private WinRT.IObjectReference ___objRef_global__Microsoft_Management_Deployment_ICatalogPackage2;
        /// <summary>
        /// The second interface is queried lazily on first use and cached with CompareExchange, so
        /// concurrent first calls all end up sharing one published reference. A native object that
        /// lacks this interface makes the query fail only when a member of it is first used.
        /// </summary>
        private WinRT.IObjectReference Make___objRef_global__Microsoft_Management_Deployment_ICatalogPackage2() => global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_ICatalogPackage2, ((global::WinRT.IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(new global::System.Guid(global::ABI.Microsoft.Management.Deployment.ICatalogPackage2Methods.IIDGuid)), null)
            ?? ___objRef_global__Microsoft_Management_Deployment_ICatalogPackage2;
        private WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_ICatalogPackage2 => ___objRef_global__Microsoft_Management_Deployment_ICatalogPackage2 ?? Make___objRef_global__Microsoft_Management_Deployment_ICatalogPackage2();
        private ICatalogPackage _default => null;
        /// <summary>
        /// Provides a <see cref="WinRT.IWinRTObject"/> based type conversion from ABI.
        /// </summary>
        /// <param name='thisPtr'>The object instance pointer.</param>
        /// <returns>The projected object for the runtime class.</returns>
        /// <remarks>
        /// This method is used to convert an ABI object reference received from WinRT APIs 
        /// into its runtime callable wrapper (RCW). The RCW then implements the projected WinRT type's interface
        /// and translates each call into its ABI counterpart automatically.
        /// </remarks>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static global::Microsoft.Management.Deployment.CatalogPackage FromAbi(nint thisPtr) => thisPtr == default ? null : WinRT.MarshalInspectable<global::Microsoft.Management.Deployment.CatalogPackage>.FromAbi(thisPtr);

        /// <summary>
        /// Provides a <see cref="WinRT.IWinRTObject"/> based type conversion from ABI.
        /// </summary>
        internal CatalogPackage(WinRT.IObjectReference obj)
        {
            // Only the first interface is queried here; the second is deferred until a member that
            // needs it is called.
            _inner = obj.As(new global::System.Guid(global::ABI.Microsoft.Management.Deployment.CatalogPackage.IIDGuid));
        }
        /// <summary>
        /// Indicates that two projected reference types are equal.
        /// </summary>
        /// <param name='x'>One projected instance.</param>
        /// <param name='y'>A different projected instance.</param>
        /// <returns>`true` if the two objects are equal; `false` otherwise.</returns>
        public static bool operator ==(global::Microsoft.Management.Deployment.CatalogPackage x, global::Microsoft.Management.Deployment.CatalogPackage y) => (x is null ? default : x.ThisPtr) == (y is null ? default : y.ThisPtr);
        /// <summary>
        /// Indicates that two projected reference types are not equal.
        /// </summary>
        /// <param name='x'>One projected instance.</param>
        /// <param name='y'>A different projected instance.</param>
        /// <returns>`true` if the two objects are not equal; `false` otherwise.</returns>
        public static bool operator !=(global::Microsoft.Management.Deployment.CatalogPackage x, global::Microsoft.Management.Deployment.CatalogPackage y) => !(x == y);
        /// <summary>
        /// Indicates that an object is equal to the current instance.
        /// </summary>
        /// <param name='other'>An object to compare.</param>
        /// <returns>`true` if obj is the same type and value; `false` otherwise.</returns>
        public bool Equals(global::Microsoft.Management.Deployment.CatalogPackage other) => this == other;
        /// <summary>
        /// Indicates that an object is equal to the current instance.
        /// </summary>
        /// <param name='obj'>An object to compare.</param>
        /// <returns>`true` if obj is the same type and value; `false` otherwise.</returns>
        public override bool Equals(object obj) => obj is global::Microsoft.Management.Deployment.CatalogPackage that && this == that;
        /// <summary>
        /// Returns the hash code for the current instance.
        /// </summary>
        /// <returns>The hash code for the current instance.</returns>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            return global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null) ?? _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            return global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null) ?? _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Looks up version details by key; the key is expected to come from AvailableVersions on
        /// the same package.
        /// </summary>
        public global::Microsoft.Management.Deployment.PackageVersionInfo GetPackageVersionInfo(global::Microsoft.Management.Deployment.PackageVersionId versionKey) => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMethods.GetPackageVersionInfo(_objRef_global__Microsoft_Management_Deployment_ICatalogPackage, versionKey);
        /// <summary>
        /// This and the other installed-status calls go through the second interface, so they are
        /// the members that can fail on an object that exposes only the first one; the other
        /// members of this class use the first interface.
        /// </summary>
        public global::Windows.Foundation.IAsyncOperation<global::Microsoft.Management.Deployment.CheckInstalledStatusResult> CheckInstalledStatusAsync(global::Microsoft.Management.Deployment.InstalledStatusType checkTypes) => global::ABI.Microsoft.Management.Deployment.ICatalogPackage2Methods.CheckInstalledStatusAsync(_objRef_global__Microsoft_Management_Deployment_ICatalogPackage2, checkTypes);
        public global::Microsoft.Management.Deployment.CheckInstalledStatusResult CheckInstalledStatus(global::Microsoft.Management.Deployment.InstalledStatusType checkTypes) => global::ABI.Microsoft.Management.Deployment.ICatalogPackage2Methods.CheckInstalledStatus(_objRef_global__Microsoft_Management_Deployment_ICatalogPackage2, checkTypes);
        /// <summary>
        /// This overload passes no status type, so which checks run is left to the native side.
        /// </summary>
        public global::Windows.Foundation.IAsyncOperation<global::Microsoft.Management.Deployment.CheckInstalledStatusResult> CheckInstalledStatusAsync() => global::ABI.Microsoft.Management.Deployment.ICatalogPackage2Methods.CheckInstalledStatusAsync(_objRef_global__Microsoft_Management_Deployment_ICatalogPackage2);
        public global::Microsoft.Management.Deployment.CheckInstalledStatusResult CheckInstalledStatus() => global::ABI.Microsoft.Management.Deployment.ICatalogPackage2Methods.CheckInstalledStatus(_objRef_global__Microsoft_Management_Deployment_ICatalogPackage2);
        /// <summary>
        /// Read across to the native object on every access; callers that reuse the list should
        /// keep their own reference to it.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Microsoft.Management.Deployment.PackageVersionId> AvailableVersions => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMethods.get_AvailableVersions(_objRef_global__Microsoft_Management_Deployment_ICatalogPackage);
        public global::Microsoft.Management.Deployment.PackageVersionInfo DefaultInstallVersion => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMethods.get_DefaultInstallVersion(_objRef_global__Microsoft_Management_Deployment_ICatalogPackage);
        public string Id => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMethods.get_Id(_objRef_global__Microsoft_Management_Deployment_ICatalogPackage);
        public global::Microsoft.Management.Deployment.PackageVersionInfo InstalledVersion => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMethods.get_InstalledVersion(_objRef_global__Microsoft_Management_Deployment_ICatalogPackage);
        public bool IsUpdateAvailable => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMethods.get_IsUpdateAvailable(_objRef_global__Microsoft_Management_Deployment_ICatalogPackage);
        public string Name => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMethods.get_Name(_objRef_global__Microsoft_Management_Deployment_ICatalogPackage);
        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable stays with the runtime; other interface IDs, including the second
            // package interface, are forwarded to the native object.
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
namespace Microsoft.Management.Deployment
{
    [WinRT.WindowsRuntimeType("Microsoft.Management.Deployment")]
    [WinRT.WindowsRuntimeHelperType(typeof(ABI.Microsoft.Management.Deployment.CatalogPackageMetadata))]
    [WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Management.Deployment.ICatalogPackageMetadata))]
    [WinRT.ObjectReferenceWrapper("_inner")]
    [Windows.Foundation.Metadata.ContractVersion(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 393216u)]
    public sealed partial class CatalogPackageMetadata : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject
    {
        /// <summary>
        /// As in the other wrappers, _inner supplies the identity pointer once it is set.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        private WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata => _inner;

        private ICatalogPackageMetadata _default => null;
        /// <summary>
        /// Provides a <see cref="WinRT.IWinRTObject"/> based type conversion from ABI.
        /// </summary>
        /// <param name='thisPtr'>The object instance pointer.</param>
        /// <returns>The projected object for the runtime class.</returns>
        /// <remarks>
        /// This method is used to convert an ABI object reference received from WinRT APIs 
        /// into its runtime callable wrapper (RCW). The RCW then implements the projected WinRT type's interface
        /// and translates each call into its ABI counterpart automatically.
        /// </remarks>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static global::Microsoft.Management.Deployment.CatalogPackageMetadata FromAbi(nint thisPtr) => thisPtr == default ? null : WinRT.MarshalInspectable<global::Microsoft.Management.Deployment.CatalogPackageMetadata>.FromAbi(thisPtr);

        /// <summary>
        /// Provides a <see cref="WinRT.IWinRTObject"/> based type conversion from ABI.
        /// </summary>
        internal CatalogPackageMetadata(WinRT.IObjectReference obj)
        {
            // The reference is re-queried for this class's interface before it is stored.
            _inner = obj.As(new global::System.Guid(global::ABI.Microsoft.Management.Deployment.CatalogPackageMetadata.IIDGuid));
        }
        /// <summary>
        /// Indicates that two projected reference types are equal.
        /// </summary>
        /// <param name='x'>One projected instance.</param>
        /// <param name='y'>A different projected instance.</param>
        /// <returns>`true` if the two objects are equal; `false` otherwise.</returns>
        public static bool operator ==(global::Microsoft.Management.Deployment.CatalogPackageMetadata x, global::Microsoft.Management.Deployment.CatalogPackageMetadata y) => (x is null ? default : x.ThisPtr) == (y is null ? default : y.ThisPtr);
        /// <summary>
        /// Indicates that two projected reference types are not equal.
        /// </summary>
        /// <param name='x'>One projected instance.</param>
        /// <param name='y'>A different projected instance.</param>
        /// <returns>`true` if the two objects are not equal; `false` otherwise.</returns>
        public static bool operator !=(global::Microsoft.Management.Deployment.CatalogPackageMetadata x, global::Microsoft.Management.Deployment.CatalogPackageMetadata y) => !(x == y);
        /// <summary>
        /// Indicates that an object is equal to the current instance.
        /// </summary>
        /// <param name='other'>An object to compare.</param>
        /// <returns>`true` if obj is the same type and value; `false` otherwise.</returns>
        public bool Equals(global::Microsoft.Management.Deployment.CatalogPackageMetadata other) => this == other;
        /// <summary>
        /// Indicates that an object is equal to the current instance.
        /// </summary>
        /// <param name='obj'>An object to compare.</param>
        /// <returns>`true` if obj is the same type and value; `false` otherwise.</returns>
        public override bool Equals(object obj) => obj is global::Microsoft.Management.Deployment.CatalogPackageMetadata that && this == that;
        /// <summary>
        /// Returns the hash code for the current instance.
        /// </summary>
        /// <returns>The hash code for the current instance.</returns>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            return global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null) ?? _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            return global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null) ?? _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Every metadata getter crosses to the native object on each read; reading many fields
        /// means many native calls, so callers reading repeatedly may want to keep the values they
        /// need.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Microsoft.Management.Deployment.PackageAgreement> Agreements => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_Agreements(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string Author => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_Author(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string Copyright => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_Copyright(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string CopyrightUrl => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_CopyrightUrl(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string Description => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_Description(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public global::System.Collections.Generic.IReadOnlyList<global::Microsoft.Management.Deployment.Documentation> Documentations => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_Documentations(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public global::System.Collections.Generic.IReadOnlyList<global::Microsoft.Management.Deployment.Icon> Icons => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_Icons(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string InstallationNotes => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_InstallationNotes(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string License => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_License(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string LicenseUrl => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_LicenseUrl(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string Locale => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_Locale(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string PackageName => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_PackageName(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string PackageUrl => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_PackageUrl(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string PrivacyUrl => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_PrivacyUrl(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string Publisher => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_Publisher(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string PublisherSupportUrl => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_PublisherSupportUrl(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string PublisherUrl => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_PublisherUrl(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string PurchaseUrl => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_PurchaseUrl(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string ReleaseNotes => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_ReleaseNotes(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string ReleaseNotesUrl => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_ReleaseNotesUrl(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        public string ShortDescription => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_ShortDescription(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        /// <summary>
        /// The tag list comes from the native object unchanged, with no filtering or de-duplication
        /// here.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<string> Tags => global::ABI.Microsoft.Management.Deployment.ICatalogPackageMetadataMethods.get_Tags(_objRef_global__Microsoft_Management_Deployment_ICatalogPackageMetadata);
        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // Leaves IInspectable to the runtime so that the wrapper, not the native object,
            // answers for identity.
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
