/*
 * Wraps a native download-result object for reading only. It has no public constructor, so
 * instances come from FromAbi or from the internal constructor, which narrows the given reference
 * to IDownloadResult. Each property getter reads from the native object through _inner. Equality
 * and hashing compare the native interface pointer.
 */
#pragma warning disable 169 // The field 'xxx' is never used
#pragma warning disable 649 // Field 'xxx' is never assigned to, and will always have its default value null
#pragma warning disable 8305 // evaluation

namespace Microsoft.Management.Deployment
{
#line hidden
#nullable enable
    /// <summary>
    /// Marks IDownloadResult as the default interface and names the ABI marshaling helper and
    /// _inner as the native reference. The contract version value matches the one on
    /// DownloadOptions.
    /// </summary>
    [global::WinRT.ProjectedRuntimeClass(typeof(IDownloadResult))]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Management.Deployment.DownloadResult))]
    [global::WinRT.ObjectReferenceWrapper(nameof(_inner))]
    [global::WinRT.WindowsRuntimeType("Microsoft.Management.Deployment")]
    [global::Windows.Foundation.Metadata.ContractVersionAttribute(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 0x70000u)]
    public sealed class DownloadResult : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject
    {
        /// <summary>
        /// Set once by the internal constructor to the IDownloadResult view of the incoming
        /// reference, and it is the only thing the getters below use.
        /// </summary>
        private readonly global::WinRT.IObjectReference _inner;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IDownloadResult => _inner;
        private IDownloadResult _default => null;

        private global::System.IntPtr ThisPtr => _inner is not null ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        /// <summary>
        /// Zero maps to null, and a non-zero pointer is turned into a DownloadResult by
        /// MarshalInspectable. With no public constructor, this is the public way to obtain an
        /// instance.
        /// </summary>
        public static DownloadResult FromAbi(global::System.IntPtr thisPtr)
            => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<DownloadResult>.FromAbi(thisPtr);


        internal DownloadResult(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(typeof(IDownloadResult).GUID);
        }

        /// <summary>
        /// Built on first request by MakeQueryInterfaceCache. It is volatile so that a dictionary
        /// published by one thread is seen by others.
        /// </summary>
        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only a thread that still sees null installs its dictionary. A thread that loses the
            // race has its dictionary discarded and returns the winner's.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private volatile global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Null counts as pointer zero. Wrappers over the same native pointer are equal even when
        /// they are different managed objects.
        /// </summary>
        public static bool operator ==(DownloadResult x, DownloadResult y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(DownloadResult x, DownloadResult y) => !(x == y);
        public bool Equals(DownloadResult other) => this == other;
        public override bool Equals(object obj) => obj is DownloadResult other && this == other;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        /// <summary>
        /// There are no setters, so the result is read-only from managed code, and each read calls
        /// into the native object.
        /// </summary>
        public string CorrelationData
        {
            get => ABI.Microsoft.Management.Deployment.IDownloadResultMethods.get_CorrelationData(_objRef_global__Microsoft_Management_Deployment_IDownloadResult);
        }
        /// <summary>
        /// The error comes back as a System.Exception rather than as a raw HRESULT value.
        /// </summary>
        public global::System.Exception ExtendedErrorCode
        {
            get => ABI.Microsoft.Management.Deployment.IDownloadResultMethods.get_ExtendedErrorCode(_objRef_global__Microsoft_Management_Deployment_IDownloadResult);
        }
        public global::Microsoft.Management.Deployment.DownloadResultStatus Status
        {
            get => ABI.Microsoft.Management.Deployment.IDownloadResultMethods.get_Status(_objRef_global__Microsoft_Management_Deployment_IDownloadResult);
        }
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }
        /// <summary>
        /// Forwards COM queries to the native object, except IInspectable, which returns
        /// NotHandled. ppv is zeroed first so that failed paths leave it empty.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(iid) || global::WinRT.InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // A non-negative HRESULT from TryAs means the native object has supplied the interface
            // in ppv.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
