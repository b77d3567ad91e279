/*
 * Wraps a native search-options object that describes a package query. The public constructor
 * activates a native instance and relies on the internal constructor to store its
 * IFindPackagesOptions view in _inner, and only then does the wrapper register itself for that
 * pointer. ResultLimit is read and written through _inner, while Filters and Selectors return
 * lists from the native side and have no setter. Equality, hashing and COM interface queries all
 * work from the native pointer.
 */
#pragma warning disable 169 // The field 'xxx' is never used
#pragma warning disable 649 // Field 'xxx' is never assigned to, and will always have its default value null
#pragma warning disable 8305 // evaluation

namespace Microsoft.Management.Deployment
{
#line hidden
#nullable enable
    /// <summary>
    /// The contract version value here is lower than the one on the download types.
    /// </summary>
    [global::WinRT.ProjectedRuntimeClass(typeof(IFindPackagesOptions))]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Management.Deployment.FindPackagesOptions))]
    [global::WinRT.ObjectReferenceWrapper(nameof(_inner))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Management.Deployment")]
    [global::Windows.Foundation.Metadata.ContractVersionAttribute(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 0x10000u)]
    public sealed class FindPackagesOptions : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject
    {
        /// <summary>
        /// The IFindPackagesOptions reference that every member uses. Because it is readonly, the
        /// native object behind a wrapper never changes.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IFindPackagesOptions => _inner;
        private IFindPackagesOptions _default => null;

        private global::System.IntPtr ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        /// <summary>
        /// The chained call runs first, so _inner is set by the time the body reads ThisPtr to
        /// register the wrapper.
        /// </summary>
        public FindPackagesOptions() :
             this((global::WinRT.IObjectReference)global::WinRT.ActivationFactory<FindPackagesOptions>.ActivateInstance<WinRT.Interop.IUnknownVftbl>())
        {
            // Maps the native pointer to this wrapper, so marshaling that pointer back returns
            // this same object.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false /* noRcwPooling */);
        }

        /// <summary>
        /// Returns null for a zero pointer; otherwise MarshalInspectable supplies the wrapper.
        /// </summary>
        public static FindPackagesOptions FromAbi(global::System.IntPtr thisPtr)
            => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<FindPackagesOptions>.FromAbi(thisPtr);


        /// <summary>
        /// Stores objRef narrowed to IFindPackagesOptions, not objRef itself.
        /// </summary>
        internal FindPackagesOptions(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(typeof(IFindPackagesOptions).GUID);
        }

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Publishes a dictionary only if none exists yet. A thread that loses the race returns
            // the winning dictionary.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Uses the same one-time publish for the type-data store.
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Null compares as pointer zero, and two wrappers of one native object are equal.
        /// </summary>
        public static bool operator ==(FindPackagesOptions x, FindPackagesOptions y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(FindPackagesOptions x, FindPackagesOptions y) => !(x == y);
        public bool Equals(FindPackagesOptions other) => this == other;
        public override bool Equals(object obj) => obj is FindPackagesOptions other && this == other;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        /// <summary>
        /// There is only a getter, so the list object cannot be replaced from here, and each read
        /// asks the native object for it.
        /// </summary>
        public global::System.Collections.Generic.IList<global::Microsoft.Management.Deployment.PackageMatchFilter> Filters
        {
            get => ABI.Microsoft.Management.Deployment.IFindPackagesOptionsMethods.get_Filters(_objRef_global__Microsoft_Management_Deployment_IFindPackagesOptions);
        }
        /// <summary>
        /// The type is unsigned, so a negative limit cannot be expressed. Both get and set call the
        /// native object every time.
        /// </summary>
        public uint ResultLimit
        {
            get => ABI.Microsoft.Management.Deployment.IFindPackagesOptionsMethods.get_ResultLimit(_objRef_global__Microsoft_Management_Deployment_IFindPackagesOptions);
            set => ABI.Microsoft.Management.Deployment.IFindPackagesOptionsMethods.set_ResultLimit(_objRef_global__Microsoft_Management_Deployment_IFindPackagesOptions, value);
        }
        /// <summary>
        /// Read-only like Filters, and it holds the same PackageMatchFilter element type.
        /// </summary>
        public global::System.Collections.Generic.IList<global::Microsoft.Management.Deployment.PackageMatchFilter> Selectors
        {
            get => ABI.Microsoft.Management.Deployment.IFindPackagesOptionsMethods.get_Selectors(_objRef_global__Microsoft_Management_Deployment_IFindPackagesOptions);
        }
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }
        /// <summary>
        /// ppv starts zeroed and IInspectable is left to the runtime. Any other interface is
        /// handled only when TryAs on the native object returns a non-negative HRESULT.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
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
