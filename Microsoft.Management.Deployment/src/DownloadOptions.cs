/*
 * Wraps a native Windows Runtime download-options object so managed code can create one, set its
 * fields and pass it across the interop boundary. The public constructor activates a new native
 * instance and then hands it to the internal constructor, which narrows it to IDownloadOptions and
 * stores it in _inner. Every property then reads or writes straight through that reference, and
 * the wrapper keeps no copy of any option itself. Identity rests on the native interface pointer,
 * so equality and hashing follow the native object rather than the managed wrapper. Two lazily
 * built dictionaries serve the WinRT runtime's interface and type-data lookups.
 */
#pragma warning disable 169 // The field 'xxx' is never used
#pragma warning disable 649 // Field 'xxx' is never assigned to, and will always have its default value null
#pragma warning disable 8305 // evaluation

namespace Microsoft.Management.Deployment
{
#line hidden
#nullable enable
    /// <summary>
    /// The attributes make IDownloadOptions the default interface, name the ABI helper type used
    /// for marshaling, and name _inner as the field holding the native reference. The contract
    /// version value here is higher than the one on FindPackagesOptions and FindPackagesResult.
    /// </summary>
    [global::WinRT.ProjectedRuntimeClass(typeof(IDownloadOptions))]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Management.Deployment.DownloadOptions))]
    [global::WinRT.ObjectReferenceWrapper(nameof(_inner))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Management.Deployment")]
    [global::Windows.Foundation.Metadata.ContractVersionAttribute(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 0x70000u)]
    public sealed class DownloadOptions : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject
    {
        /// <summary>
        /// Native object already narrowed to IDownloadOptions. It is set once in the internal
        /// constructor and never replaced, and every property call goes through it.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IDownloadOptions => _inner;
        private IDownloadOptions _default => null;

        /// <summary>
        /// Raw interface pointer of the native object, which equality and GetHashCode compare.
        /// Because _inner is readonly, the source of this pointer does not change after
        /// construction.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        /// <summary>
        /// The chained call asks the activation factory for a fresh native instance and runs the
        /// internal constructor first, so _inner is set before the body reads ThisPtr.
        /// </summary>
        public DownloadOptions() :
             this((global::WinRT.IObjectReference)global::WinRT.ActivationFactory<DownloadOptions>.ActivateInstance<WinRT.Interop.IUnknownVftbl>())
        {
            // Registers this wrapper against the native pointer, so marshaling that pointer back
            // later returns this object instead of a second wrapper.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false /* noRcwPooling */);
        }

        /// <summary>
        /// A zero pointer yields null without any native call. Any other pointer goes to
        /// MarshalInspectable, which maps it to a DownloadOptions wrapper.
        /// </summary>
        public static DownloadOptions FromAbi(global::System.IntPtr thisPtr)
            => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<DownloadOptions>.FromAbi(thisPtr);


        /// <summary>
        /// Stores the IDownloadOptions view of objRef rather than objRef itself, so _inner points
        /// at that interface whatever interface the caller supplied.
        /// </summary>
        internal DownloadOptions(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(typeof(IDownloadOptions).GUID);
        }

        /// <summary>
        /// Cache the WinRT runtime uses for interface lookups on this object, keyed by type handle.
        /// It stays null until first requested, and volatile lets other threads see it once
        /// published.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        /// <summary>
        /// Tells the WinRT runtime that this object can be unwrapped to its native pointer when it
        /// is passed back across the boundary.
        /// </summary>
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange installs the new dictionary only while the field is still null. When
            // two threads race, the loser's dictionary is dropped and both return the field, so
            // only one cache is ever published.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        /// <summary>
        /// Per-type data store for the WinRT runtime, created lazily in the same race-tolerant way
        /// as _queryInterfaceCache.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// A null operand counts as pointer zero, so two nulls are equal and null never equals a
        /// wrapper with a live pointer. Two distinct wrappers over the same native pointer compare
        /// equal.
        /// </summary>
        public static bool operator ==(DownloadOptions x, DownloadOptions y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(DownloadOptions x, DownloadOptions y) => !(x == y);
        public bool Equals(DownloadOptions other) => this == other;
        public override bool Equals(object obj) => obj is DownloadOptions other && this == other;
        /// <summary>
        /// Hashes the same pointer that equality compares, so equal wrappers always land in the
        /// same hash bucket.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        /// <summary>
        /// Each getter and setter below calls the matching ABI method on the IDownloadOptions
        /// reference, so a read returns whatever the native object holds at that moment.
        /// </summary>
        public bool AcceptPackageAgreements
        {
            get => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.get_AcceptPackageAgreements(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions);
            set => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.set_AcceptPackageAgreements(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions, value);
        }
        public bool AllowHashMismatch
        {
            get => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.get_AllowHashMismatch(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions);
            set => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.set_AllowHashMismatch(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions, value);
        }
        public global::Windows.System.ProcessorArchitecture Architecture
        {
            get => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.get_Architecture(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions);
            set => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.set_Architecture(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions, value);
        }
        public string CorrelationData
        {
            get => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.get_CorrelationData(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions);
            set => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.set_CorrelationData(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions, value);
        }
        public string DownloadDirectory
        {
            get => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.get_DownloadDirectory(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions);
            set => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.set_DownloadDirectory(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions, value);
        }
        public global::Microsoft.Management.Deployment.PackageInstallerType InstallerType
        {
            get => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.get_InstallerType(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions);
            set => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.set_InstallerType(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions, value);
        }
        public string Locale
        {
            get => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.get_Locale(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions);
            set => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.set_Locale(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions, value);
        }
        public Microsoft.Management.Deployment.PackageVersionId PackageVersionId
        {
            get => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.get_PackageVersionId(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions);
            set => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.set_PackageVersionId(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions, value);
        }
        public global::Microsoft.Management.Deployment.PackageInstallScope Scope
        {
            get => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.get_Scope(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions);
            set => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.set_Scope(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions, value);
        }
        public bool SkipDependencies
        {
            get => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.get_SkipDependencies(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions);
            set => ABI.Microsoft.Management.Deployment.IDownloadOptionsMethods.set_SkipDependencies(_objRef_global__Microsoft_Management_Deployment_IDownloadOptions, value);
        }
        /// <summary>
        /// Always returns false, so the check in GetInterface reduces to the IInspectable test.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }
        /// <summary>
        /// Answers COM interface queries made against this wrapper by forwarding them to the native
        /// object.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // ppv is cleared first so that it is zero on every NotHandled path.
            ppv = default;
            // IInspectable is left NotHandled so the runtime answers that query itself instead of
            // the native object.
            if (IsOverridableInterface(iid) || global::WinRT.InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // TryAs returns an HRESULT, and any non-negative value means success with the native
            // interface pointer placed in ppv. For example, S_OK (0) gives Handled, while
            // E_NOINTERFACE, which is negative, falls through to NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
