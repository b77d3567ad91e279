/*
 * Wraps a native documentation entry that carries a label and a URL, both read through the single
 * interface held in _inner. Instances come only from FromAbi or the internal constructor. Equality
 * and hashing use the native interface pointer, and the interop layer's two per-object
 * dictionaries are built lazily on first request.
 */
using System;
using System.Threading;
using WinRT;

namespace Microsoft.Management.Deployment
{
    [WinRT.WindowsRuntimeType("Microsoft.Management.Deployment")]
    [WinRT.WindowsRuntimeHelperType(typeof(ABI.Microsoft.Management.Deployment.Documentation))]
    [WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Management.Deployment.IDocumentation))]
    [WinRT.ObjectReferenceWrapper("_inner")]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 393216u)]
    public sealed partial class Documentation : global::System.Runtime.InteropServices.ICustomQueryInterface, WinRT.IWinRTObject
    {

        /// <summary>
        /// Native pointer of the wrapped interface; ==, Equals and GetHashCode all compare or hash
        /// this value.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        private WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IDocumentation => _inner;

        private global::Microsoft.Management.Deployment.IDocumentation _default => null!;

        /// <summary>
        /// A zero pointer maps to null; otherwise the marshaler supplies a wrapper for that native
        /// object.
        /// </summary>
        public static Documentation FromAbi(nint thisPtr) =>
            thisPtr == default ? null : (Documentation)WinRT.MarshalInspectable<Documentation>.FromAbi(thisPtr);

        /// <summary>
        /// Queries the given reference for the documentation interface; both string properties call
        /// through the result.
        /// </summary>
        internal Documentation(WinRT.IObjectReference objRef) => _inner = objRef.As(new Guid(ProjectionIIDs.IID_IDocumentation()));

        /// <summary>
        /// Null operands count as a zero pointer: null equals null, and null never equals a live
        /// wrapper.
        /// </summary>
        public static bool operator ==(Documentation x, Documentation y) => (x?.ThisPtr ?? default) == (y?.ThisPtr ?? default);

        public static bool operator !=(Documentation x, Documentation y) => !(x == y);

        public bool Equals(Documentation other) => this == other;

        public override bool Equals(object obj) => obj is Documentation other && this == other;

        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        WinRT.IObjectReference WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, WinRT.IObjectReference> WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // CompareExchange keeps only the first dictionary stored, so concurrent first callers
            // all get the same instance.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Each read fetches the string from the native object again; the wrapper keeps no copy.
        /// </summary>
        public string DocumentLabel => ABI.Microsoft.Management.Deployment.IDocumentationMethods.get_DocumentLabel(_objRef_global__Microsoft_Management_Deployment_IDocumentation);

        public string DocumentUrl => ABI.Microsoft.Management.Deployment.IDocumentationMethods.get_DocumentUrl(_objRef_global__Microsoft_Management_Deployment_IDocumentation);

        private bool IsOverridableInterface(global::System.Guid iid) => false;

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable stays NotHandled so the runtime answers it; other IIDs succeed only
            // when TryAs on the native object returns a non-negative HRESULT, leaving ppv zero
            // otherwise.
            return IsOverridableInterface(iid) || global::WinRT.InterfaceIIDs.IInspectable_IID == iid ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled
                : ((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0 ? global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled
                : global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
