/*
 * Wraps three native Windows Runtime objects, Icon, InstallOptions and InstallResult, as sealed
 * .NET classes. Each class keeps the native interface it works through in _inner, which its
 * constructor gets by querying the passed reference for that class's interface id. Each property
 * forwards to an ABI helper with _inner, or with a reference to a later interface that is queried
 * on first use and then kept. Equality and hashing use the native interface pointer, not the
 * managed object. The per-object caches and the later-interface references are created lazily with
 * Interlocked.CompareExchange, so threads racing on first access all end up with one stored
 * instance.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Threading;
using WinRT;
using WinRT.Interop;

namespace Microsoft.Management.Deployment
{
    /// <summary>
    /// Read-only view of a native icon: its five getters call IIconMethods through _inner each time
    /// they are read, with no managed-side caching. It has no public constructor, so instances come
    /// from FromAbi or from the internal constructor given an existing reference.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Management.Deployment")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Management.Deployment.Icon))]
    [ProjectedRuntimeClass(typeof(IIcon))]
    [ObjectReferenceWrapper("_inner")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(WindowsPackageManagerContract), 393216u)]
    public sealed class Icon : ICustomQueryInterface, IWinRTObject, IDynamicInterfaceCastable, IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Reference to the IIcon interface used by every property call and by ThisPtr; the
        /// constructor sets it and nothing else assigns it.
        /// </summary>
        private IObjectReference _inner = null;
        /// <summary>
        /// Created on first access by MakeQueryInterfaceCache; stays null until
        /// IWinRTObject.QueryInterfaceCache is first read.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> _queryInterfaceCache;
        private ConcurrentDictionary<RuntimeTypeHandle, object> _additionalTypeData;

        /// <summary>
        /// Raw interface pointer used by the equality operators and GetHashCode;
        /// IWinRTObject.NativeObject also returns _inner, so both branches read the same reference.
        /// </summary>
        private IntPtr ThisPtr => _inner is not null ? _inner.ThisPtr : ((IWinRTObject)this).NativeObject.ThisPtr;

        private IObjectReference _objRef_global__Microsoft_Management_Deployment_IIcon => _inner;

        private IIcon _default => null;

        /// <summary>
        /// A zero pointer gives null instead of a wrapper; any other pointer is handed to
        /// MarshalInspectable&lt;Icon&gt;.FromAbi to get the managed object.
        /// </summary>
        public static Icon FromAbi(IntPtr thisPtr)
        {
            if (thisPtr == IntPtr.Zero)
            {
                return null;
            }
            return MarshalInspectable<Icon>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Queries objRef for the interface id from InterfaceIdStrings.IIcon, so _inner holds that
        /// interface, whose pointer can differ from the one objRef held.
        /// </summary>
        internal Icon(IObjectReference objRef)
        {
            _inner = objRef.As(new Guid(InterfaceIdStrings.IIcon()));
        }

        /// <summary>
        /// Identity comparison on native pointers: a null operand counts as IntPtr.Zero, so two
        /// nulls are equal, while null against a live wrapper is unequal because its pointer is
        /// non-zero. Two distinct managed wrappers over the same native interface pointer compare
        /// equal.
        /// </summary>
        public static bool operator ==(Icon x, Icon y)
        {
            IntPtr left = x is not null ? x.ThisPtr : IntPtr.Zero;
            IntPtr right = y is not null ? y.ThisPtr : IntPtr.Zero;
            return left == right;
        }

        public static bool operator !=(Icon x, Icon y) => !(x == y);

        /// <summary>
        /// Uses the operator, so a null argument is equal only when this wrapper's pointer is zero.
        /// </summary>
        public bool Equals(Icon other) => this == other;

        /// <summary>
        /// Any object that is not an Icon, including null, gives false before the pointer
        /// comparison runs.
        /// </summary>
        public override bool Equals(object obj) => obj is Icon other && this == other;

        /// <summary>
        /// Hashes the same pointer the operators compare, so wrappers that are equal always produce
        /// the same hash.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool IWinRTObject.HasUnwrappableNativeObject => true;

        IObjectReference IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// CompareExchange stores the new dictionary only if the field is still null; a thread that
        /// loses the race has its dictionary dropped, and because the return reads the field, every
        /// caller gets the dictionary that won.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> MakeQueryInterfaceCache()
        {
            Interlocked.CompareExchange(ref _queryInterfaceCache, new ConcurrentDictionary<RuntimeTypeHandle, IObjectReference>(), null);
            return _queryInterfaceCache;
        }

        /// <summary>
        /// Fast path reads the field directly and only falls into MakeQueryInterfaceCache while it
        /// is still null.
        /// </summary>
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            Interlocked.CompareExchange(ref _additionalTypeData, new ConcurrentDictionary<RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }

        /// <summary>
        /// Same lazy, race-tolerant creation as QueryInterfaceCache, for the type-data dictionary.
        /// </summary>
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        public IconFileType FileType => global::ABI.Microsoft.Management.Deployment.IIconMethods.get_FileType(_objRef_global__Microsoft_Management_Deployment_IIcon);

        public IconResolution Resolution => global::ABI.Microsoft.Management.Deployment.IIconMethods.get_Resolution(_objRef_global__Microsoft_Management_Deployment_IIcon);

        /// <summary>
        /// Each read goes to the native object again through IIconMethods.get_Sha256.
        /// </summary>
        public byte[] Sha256 => global::ABI.Microsoft.Management.Deployment.IIconMethods.get_Sha256(_objRef_global__Microsoft_Management_Deployment_IIcon);

        public IconTheme Theme => global::ABI.Microsoft.Management.Deployment.IIconMethods.get_Theme(_objRef_global__Microsoft_Management_Deployment_IIcon);

        public string Url => global::ABI.Microsoft.Management.Deployment.IIconMethods.get_Url(_objRef_global__Microsoft_Management_Deployment_IIcon);

        /// <summary>
        /// Always false, so in GetInterface only the IInspectable check can send a request straight
        /// to NotHandled.
        /// </summary>
        private bool IsOverridableInterface(Guid iid) => false;

        /// <summary>
        /// QueryInterface hook: a request for IInspectable returns NotHandled, so the runtime's
        /// default handling answers it. Any other id is tried on the native object with TryAs; a
        /// non-negative HRESULT means success and returns Handled with ppv set, and any failure
        /// returns NotHandled.
        /// </summary>
        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            if (IsOverridableInterface(iid) || InterfaceIIDs.IInspectable_IID == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }

    /// <summary>
    /// Read-write install settings spread over six native interfaces: properties of the base
    /// interface go through _inner, while those of IInstallOptions2 to IInstallOptions6 go through
    /// references queried the first time one of their properties is used. The public constructor
    /// activates a fresh native instance; FromAbi and the internal constructor wrap an existing
    /// one.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Management.Deployment")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Management.Deployment.InstallOptions))]
    [ProjectedRuntimeClass(typeof(IInstallOptions))]
    [ObjectReferenceWrapper("_inner")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(WindowsPackageManagerContract), 65536u)]
    public sealed class InstallOptions : ICustomQueryInterface, IWinRTObject, IDynamicInterfaceCastable, IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Reference to the base IInstallOptions interface, set by the internal constructor, which
        /// the public constructor also chains to.
        /// </summary>
        private IObjectReference _inner = null;
        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> _queryInterfaceCache;
        private ConcurrentDictionary<RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Backing fields for the later interfaces; each stays null until its Make method runs, so
        /// an interface no property touches is never queried.
        /// </summary>
        private IObjectReference ___objRef_global__Microsoft_Management_Deployment_IInstallOptions2;
        private IObjectReference ___objRef_global__Microsoft_Management_Deployment_IInstallOptions3;
        private IObjectReference ___objRef_global__Microsoft_Management_Deployment_IInstallOptions4;
        private IObjectReference ___objRef_global__Microsoft_Management_Deployment_IInstallOptions5;
        private IObjectReference ___objRef_global__Microsoft_Management_Deployment_IInstallOptions6;

        private IntPtr ThisPtr => _inner is not null ? _inner.ThisPtr : ((IWinRTObject)this).NativeObject.ThisPtr;

        private IObjectReference _objRef_global__Microsoft_Management_Deployment_IInstallOptions => _inner;

        /// <summary>
        /// Queries NativeObject for the IInstallOptions2 id and tries to store the result.
        /// CompareExchange keeps whichever reference was stored first; if another thread won, the
        /// reference made here is not stored, and the method returns the stored one so all callers
        /// share a single reference. Only AllowedArchitectures needs this interface.
        /// </summary>
        private IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IInstallOptions2()
        {
            IObjectReference reference = ((IWinRTObject)this).NativeObject.As<IUnknownVftbl>(new Guid(InterfaceIdStrings.IInstallOptions2()));
            Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IInstallOptions2, reference, null);
            return ___objRef_global__Microsoft_Management_Deployment_IInstallOptions2;
        }

        /// <summary>
        /// Returns the stored reference, or builds it on first use.
        /// </summary>
        private IObjectReference _objRef_global__Microsoft_Management_Deployment_IInstallOptions2 =>
            ___objRef_global__Microsoft_Management_Deployment_IInstallOptions2 ?? Make___objRef_global__Microsoft_Management_Deployment_IInstallOptions2();

        /// <summary>
        /// Same pattern for IInstallOptions3, used only by AllowUpgradeToUnknownVersion.
        /// </summary>
        private IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IInstallOptions3()
        {
            IObjectReference reference = ((IWinRTObject)this).NativeObject.As<IUnknownVftbl>(new Guid(InterfaceIdStrings.IInstallOptions3()));
            Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IInstallOptions3, reference, null);
            return ___objRef_global__Microsoft_Management_Deployment_IInstallOptions3;
        }

        private IObjectReference _objRef_global__Microsoft_Management_Deployment_IInstallOptions3 =>
            ___objRef_global__Microsoft_Management_Deployment_IInstallOptions3 ?? Make___objRef_global__Microsoft_Management_Deployment_IInstallOptions3();

        /// <summary>
        /// Same pattern for IInstallOptions4, used only by Force.
        /// </summary>
        private IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IInstallOptions4()
        {
            IObjectReference reference = ((IWinRTObject)this).NativeObject.As<IUnknownVftbl>(new Guid(InterfaceIdStrings.IInstallOptions4()));
            Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IInstallOptions4, reference, null);
            return ___objRef_global__Microsoft_Management_Deployment_IInstallOptions4;
        }

        private IObjectReference _objRef_global__Microsoft_Management_Deployment_IInstallOptions4 =>
            ___objRef_global__Microsoft_Management_Deployment_IInstallOptions4 ?? Make___objRef_global__Microsoft_Management_Deployment_IInstallOptions4();

        /// <summary>
        /// Same pattern for IInstallOptions5, used by AcceptPackageAgreements,
        /// AdditionalInstallerArguments and BypassIsStoreClientBlockedPolicyCheck.
        /// </summary>
        private IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IInstallOptions5()
        {
            IObjectReference reference = ((IWinRTObject)this).NativeObject.As<IUnknownVftbl>(new Guid(InterfaceIdStrings.IInstallOptions5()));
            Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IInstallOptions5, reference, null);
            return ___objRef_global__Microsoft_Management_Deployment_IInstallOptions5;
        }

        private IObjectReference _objRef_global__Microsoft_Management_Deployment_IInstallOptions5 =>
            ___objRef_global__Microsoft_Management_Deployment_IInstallOptions5 ?? Make___objRef_global__Microsoft_Management_Deployment_IInstallOptions5();

        /// <summary>
        /// Same pattern for IInstallOptions6, used by InstallerType and SkipDependencies.
        /// </summary>
        private IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IInstallOptions6()
        {
            IObjectReference reference = ((IWinRTObject)this).NativeObject.As<IUnknownVftbl>(new Guid(InterfaceIdStrings.IInstallOptions6()));
            Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IInstallOptions6, reference, null);
            return ___objRef_global__Microsoft_Management_Deployment_IInstallOptions6;
        }

        private IObjectReference _objRef_global__Microsoft_Management_Deployment_IInstallOptions6 =>
            ___objRef_global__Microsoft_Management_Deployment_IInstallOptions6 ?? Make___objRef_global__Microsoft_Management_Deployment_IInstallOptions6();

        private IInstallOptions _default => null;

        /// <summary>
        /// Activates a new native instance and chains to the internal constructor, which sets
        /// _inner. Only then can the body read ThisPtr to register this wrapper with
        /// ComWrappersSupport; that call depends on _inner, which is why it runs after the chained
        /// constructor and before ComWrappersHelper.Init receives _inner.
        /// </summary>
        public InstallOptions()
            : this((IObjectReference)ActivationFactory<InstallOptions>.ActivateInstance<IUnknownVftbl>())
        {
            ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// A zero pointer gives null; otherwise MarshalInspectable&lt;InstallOptions&gt;.FromAbi
        /// returns the managed object.
        /// </summary>
        public static InstallOptions FromAbi(IntPtr thisPtr)
        {
            if (thisPtr == IntPtr.Zero)
            {
                return null;
            }
            return MarshalInspectable<InstallOptions>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Queries objRef for the IInstallOptions id, so _inner always refers to the base interface
        /// whichever interface objRef held.
        /// </summary>
        internal InstallOptions(IObjectReference objRef)
        {
            _inner = objRef.As(new Guid(InterfaceIdStrings.IInstallOptions()));
        }

        /// <summary>
        /// Same identity rule as Icon: null counts as IntPtr.Zero, and wrappers over the same
        /// native pointer compare equal.
        /// </summary>
        public static bool operator ==(InstallOptions x, InstallOptions y)
        {
            IntPtr left = x is not null ? x.ThisPtr : IntPtr.Zero;
            IntPtr right = y is not null ? y.ThisPtr : IntPtr.Zero;
            return left == right;
        }

        public static bool operator !=(InstallOptions x, InstallOptions y) => !(x == y);

        public bool Equals(InstallOptions other) => this == other;

        /// <summary>
        /// False for null or any object that is not an InstallOptions.
        /// </summary>
        public override bool Equals(object obj) => obj is InstallOptions other && this == other;

        /// <summary>
        /// Pointer-based hash, consistent with the equality operators.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool IWinRTObject.HasUnwrappableNativeObject => true;

        IObjectReference IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Race-tolerant lazy creation; all callers receive the dictionary stored first.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> MakeQueryInterfaceCache()
        {
            Interlocked.CompareExchange(ref _queryInterfaceCache, new ConcurrentDictionary<RuntimeTypeHandle, IObjectReference>(), null);
            return _queryInterfaceCache;
        }

        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        /// <summary>
        /// Same pattern for the type-data dictionary.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            Interlocked.CompareExchange(ref _additionalTypeData, new ConcurrentDictionary<RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }

        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Getter and setter both go through IInstallOptions5, so the first access to either one
        /// triggers that interface query.
        /// </summary>
        public bool AcceptPackageAgreements
        {
            get => global::ABI.Microsoft.Management.Deployment.IInstallOptions5Methods.get_AcceptPackageAgreements(_objRef_global__Microsoft_Management_Deployment_IInstallOptions5);
            set => global::ABI.Microsoft.Management.Deployment.IInstallOptions5Methods.set_AcceptPackageAgreements(_objRef_global__Microsoft_Management_Deployment_IInstallOptions5, value);
        }

        public string AdditionalInstallerArguments
        {
            get => global::ABI.Microsoft.Management.Deployment.IInstallOptions5Methods.get_AdditionalInstallerArguments(_objRef_global__Microsoft_Management_Deployment_IInstallOptions5);
            set => global::ABI.Microsoft.Management.Deployment.IInstallOptions5Methods.set_AdditionalInstallerArguments(_objRef_global__Microsoft_Management_Deployment_IInstallOptions5, value);
        }

        /// <summary>
        /// Properties on the base interface, such as this one, use _inner directly and need no
        /// extra query.
        /// </summary>
        public string AdditionalPackageCatalogArguments
        {
            get => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.get_AdditionalPackageCatalogArguments(_objRef_global__Microsoft_Management_Deployment_IInstallOptions);
            set => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.set_AdditionalPackageCatalogArguments(_objRef_global__Microsoft_Management_Deployment_IInstallOptions, value);
        }

        public bool AllowHashMismatch
        {
            get => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.get_AllowHashMismatch(_objRef_global__Microsoft_Management_Deployment_IInstallOptions);
            set => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.set_AllowHashMismatch(_objRef_global__Microsoft_Management_Deployment_IInstallOptions, value);
        }

        public bool AllowUpgradeToUnknownVersion
        {
            get => global::ABI.Microsoft.Management.Deployment.IInstallOptions3Methods.get_AllowUpgradeToUnknownVersion(_objRef_global__Microsoft_Management_Deployment_IInstallOptions3);
            set => global::ABI.Microsoft.Management.Deployment.IInstallOptions3Methods.set_AllowUpgradeToUnknownVersion(_objRef_global__Microsoft_Management_Deployment_IInstallOptions3, value);
        }

        /// <summary>
        /// Getter only; the list comes from the native object through IInstallOptions2, and the
        /// first read triggers that query.
        /// </summary>
        public IList<global::Windows.System.ProcessorArchitecture> AllowedArchitectures =>
            global::ABI.Microsoft.Management.Deployment.IInstallOptions2Methods.get_AllowedArchitectures(_objRef_global__Microsoft_Management_Deployment_IInstallOptions2);

        public bool BypassIsStoreClientBlockedPolicyCheck
        {
            get => global::ABI.Microsoft.Management.Deployment.IInstallOptions5Methods.get_BypassIsStoreClientBlockedPolicyCheck(_objRef_global__Microsoft_Management_Deployment_IInstallOptions5);
            set => global::ABI.Microsoft.Management.Deployment.IInstallOptions5Methods.set_BypassIsStoreClientBlockedPolicyCheck(_objRef_global__Microsoft_Management_Deployment_IInstallOptions5, value);
        }

        public string CorrelationData
        {
            get => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.get_CorrelationData(_objRef_global__Microsoft_Management_Deployment_IInstallOptions);
            set => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.set_CorrelationData(_objRef_global__Microsoft_Management_Deployment_IInstallOptions, value);
        }

        public bool Force
        {
            get => global::ABI.Microsoft.Management.Deployment.IInstallOptions4Methods.get_Force(_objRef_global__Microsoft_Management_Deployment_IInstallOptions4);
            set => global::ABI.Microsoft.Management.Deployment.IInstallOptions4Methods.set_Force(_objRef_global__Microsoft_Management_Deployment_IInstallOptions4, value);
        }

        /// <summary>
        /// Shares the IInstallOptions6 reference with SkipDependencies, so whichever is used first
        /// creates it.
        /// </summary>
        public PackageInstallerType InstallerType
        {
            get => global::ABI.Microsoft.Management.Deployment.IInstallOptions6Methods.get_InstallerType(_objRef_global__Microsoft_Management_Deployment_IInstallOptions6);
            set => global::ABI.Microsoft.Management.Deployment.IInstallOptions6Methods.set_InstallerType(_objRef_global__Microsoft_Management_Deployment_IInstallOptions6, value);
        }

        public string LogOutputPath
        {
            get => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.get_LogOutputPath(_objRef_global__Microsoft_Management_Deployment_IInstallOptions);
            set => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.set_LogOutputPath(_objRef_global__Microsoft_Management_Deployment_IInstallOptions, value);
        }

        public PackageInstallMode PackageInstallMode
        {
            get => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.get_PackageInstallMode(_objRef_global__Microsoft_Management_Deployment_IInstallOptions);
            set => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.set_PackageInstallMode(_objRef_global__Microsoft_Management_Deployment_IInstallOptions, value);
        }

        public PackageInstallScope PackageInstallScope
        {
            get => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.get_PackageInstallScope(_objRef_global__Microsoft_Management_Deployment_IInstallOptions);
            set => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.set_PackageInstallScope(_objRef_global__Microsoft_Management_Deployment_IInstallOptions, value);
        }

        /// <summary>
        /// Reads and writes go straight to the native object; nothing is held on the managed side
        /// between calls.
        /// </summary>
        public PackageVersionId PackageVersionId
        {
            get => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.get_PackageVersionId(_objRef_global__Microsoft_Management_Deployment_IInstallOptions);
            set => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.set_PackageVersionId(_objRef_global__Microsoft_Management_Deployment_IInstallOptions, value);
        }

        public string PreferredInstallLocation
        {
            get => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.get_PreferredInstallLocation(_objRef_global__Microsoft_Management_Deployment_IInstallOptions);
            set => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.set_PreferredInstallLocation(_objRef_global__Microsoft_Management_Deployment_IInstallOptions, value);
        }

        public string ReplacementInstallerArguments
        {
            get => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.get_ReplacementInstallerArguments(_objRef_global__Microsoft_Management_Deployment_IInstallOptions);
            set => global::ABI.Microsoft.Management.Deployment.IInstallOptionsMethods.set_ReplacementInstallerArguments(_objRef_global__Microsoft_Management_Deployment_IInstallOptions, value);
        }

        public bool SkipDependencies
        {
            get => global::ABI.Microsoft.Management.Deployment.IInstallOptions6Methods.get_SkipDependencies(_objRef_global__Microsoft_Management_Deployment_IInstallOptions6);
            set => global::ABI.Microsoft.Management.Deployment.IInstallOptions6Methods.set_SkipDependencies(_objRef_global__Microsoft_Management_Deployment_IInstallOptions6, value);
        }

        /// <summary>
        /// Always false, leaving IInspectable as the only id GetInterface refuses outright.
        /// </summary>
        private bool IsOverridableInterface(Guid iid) => false;

        /// <summary>
        /// Same hook as in Icon: IInspectable goes to default handling, other ids succeed when
        /// TryAs returns a non-negative HRESULT, and otherwise NotHandled is returned.
        /// </summary>
        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            if (IsOverridableInterface(iid) || InterfaceIIDs.IInspectable_IID == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }

    /// <summary>
    /// Read-only outcome of an install: four getters use the base interface in _inner, and
    /// InstallerErrorCode uses IInstallResult2, which is queried on first read. It has no public
    /// constructor, so instances come from FromAbi or the internal constructor.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Management.Deployment")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Management.Deployment.InstallResult))]
    [ProjectedRuntimeClass(typeof(IInstallResult))]
    [ObjectReferenceWrapper("_inner")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(WindowsPackageManagerContract), 65536u)]
    public sealed class InstallResult : ICustomQueryInterface, IWinRTObject, IDynamicInterfaceCastable, IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Reference to the base IInstallResult interface, set only by the internal constructor.
        /// </summary>
        private IObjectReference _inner = null;
        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> _queryInterfaceCache;
        private ConcurrentDictionary<RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Null until InstallerErrorCode is first read.
        /// </summary>
        private IObjectReference ___objRef_global__Microsoft_Management_Deployment_IInstallResult2;

        private IntPtr ThisPtr => _inner is not null ? _inner.ThisPtr : ((IWinRTObject)this).NativeObject.ThisPtr;

        private IObjectReference _objRef_global__Microsoft_Management_Deployment_IInstallResult => _inner;

        /// <summary>
        /// Queries NativeObject for the IInstallResult2 id; CompareExchange keeps the first stored
        /// reference, and the stored one is returned so racing threads share it.
        /// </summary>
        private IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IInstallResult2()
        {
            IObjectReference reference = ((IWinRTObject)this).NativeObject.As<IUnknownVftbl>(new Guid(InterfaceIdStrings.IInstallResult2()));
            Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IInstallResult2, reference, null);
            return ___objRef_global__Microsoft_Management_Deployment_IInstallResult2;
        }

        private IObjectReference _objRef_global__Microsoft_Management_Deployment_IInstallResult2 =>
            ___objRef_global__Microsoft_Management_Deployment_IInstallResult2 ?? Make___objRef_global__Microsoft_Management_Deployment_IInstallResult2();

        private IInstallResult _default => null;

        /// <summary>
        /// A zero pointer gives null; otherwise MarshalInspectable&lt;InstallResult&gt;.FromAbi
        /// returns the managed object.
        /// </summary>
        public static InstallResult FromAbi(IntPtr thisPtr)
        {
            if (thisPtr == IntPtr.Zero)
            {
                return null;
            }
            return MarshalInspectable<InstallResult>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Narrows objRef to the IInstallResult interface before storing it in _inner.
        /// </summary>
        internal InstallResult(IObjectReference objRef)
        {
            _inner = objRef.As(new Guid(InterfaceIdStrings.IInstallResult()));
        }

        /// <summary>
        /// Identity comparison on native pointers, with null counted as IntPtr.Zero.
        /// </summary>
        public static bool operator ==(InstallResult x, InstallResult y)
        {
            IntPtr left = x is not null ? x.ThisPtr : IntPtr.Zero;
            IntPtr right = y is not null ? y.ThisPtr : IntPtr.Zero;
            return left == right;
        }

        public static bool operator !=(InstallResult x, InstallResult y) => !(x == y);

        public bool Equals(InstallResult other) => this == other;

        /// <summary>
        /// False for null or any object that is not an InstallResult.
        /// </summary>
        public override bool Equals(object obj) => obj is InstallResult other && this == other;

        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool IWinRTObject.HasUnwrappableNativeObject => true;

        IObjectReference IWinRTObject.NativeObject => _inner;

        /// <summary>
        /// Lazy, race-tolerant creation of the query-interface cache.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> MakeQueryInterfaceCache()
        {
            Interlocked.CompareExchange(ref _queryInterfaceCache, new ConcurrentDictionary<RuntimeTypeHandle, IObjectReference>(), null);
            return _queryInterfaceCache;
        }

        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        /// <summary>
        /// Lazy, race-tolerant creation of the type-data dictionary.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            Interlocked.CompareExchange(ref _additionalTypeData, new ConcurrentDictionary<RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }

        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        public string CorrelationData => global::ABI.Microsoft.Management.Deployment.IInstallResultMethods.get_CorrelationData(_objRef_global__Microsoft_Management_Deployment_IInstallResult);

        public Exception ExtendedErrorCode => global::ABI.Microsoft.Management.Deployment.IInstallResultMethods.get_ExtendedErrorCode(_objRef_global__Microsoft_Management_Deployment_IInstallResult);

        /// <summary>
        /// The only member that needs IInstallResult2, so reading it is what triggers that
        /// interface query.
        /// </summary>
        public uint InstallerErrorCode => global::ABI.Microsoft.Management.Deployment.IInstallResult2Methods.get_InstallerErrorCode(_objRef_global__Microsoft_Management_Deployment_IInstallResult2);

        /// <summary>
        /// Read from the native object on each access through the base interface.
        /// </summary>
        public bool RebootRequired => global::ABI.Microsoft.Management.Deployment.IInstallResultMethods.get_RebootRequired(_objRef_global__Microsoft_Management_Deployment_IInstallResult);

        public InstallResultStatus Status => global::ABI.Microsoft.Management.Deployment.IInstallResultMethods.get_Status(_objRef_global__Microsoft_Management_Deployment_IInstallResult);

        private bool IsOverridableInterface(Guid iid) => false;

        /// <summary>
        /// IInspectable is left to default handling; other ids succeed only when TryAs on the
        /// native object returns a non-negative HRESULT.
        /// </summary>
        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            if (IsOverridableInterface(iid) || InterfaceIIDs.IInspectable_IID == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}
