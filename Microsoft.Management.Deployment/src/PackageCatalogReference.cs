/*
 * Wraps a native Windows Runtime reference to a package catalog, letting managed callers connect
 * to it and read or set the options for that connection. The default interface is queried once in
 * the constructor and held in _inner. Five further interfaces, numbered 2 through 6, are each
 * queried the first time a member that needs them is used, then cached for the wrapper's lifetime.
 * Each setter calls into the native object and keeps no managed copy. Info returns a
 * PackageCatalogInfo wrapper, and equality here, as there, compares native pointers.
 */
namespace Microsoft.Management.Deployment
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Management.Deployment")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Management.Deployment.PackageCatalogReference))]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::Microsoft.Management.Deployment.IPackageCatalogReference))]
    [global::WinRT.ObjectReferenceWrapper(nameof(_inner))]
    [global::Windows.Foundation.Metadata.ContractVersion(typeof(global::Microsoft.Management.Deployment.WindowsPackageManagerContract), 65536)]
    public sealed partial class PackageCatalogReference : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable, global::System.Runtime.InteropServices.Marshalling.IUnmanagedVirtualMethodTableProvider
    {
        /// <summary>
        /// Native pointer of the default interface; ==, Equals and GetHashCode all use it as the
        /// object's identity.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference => _inner;
        /// <summary>
        /// Queries the native object for the second interface, which carries
        /// AdditionalPackageCatalogArguments. CompareExchange publishes only the first reference
        /// created, so concurrent callers all get the same one, and a query that loses the race is
        /// discarded.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference2()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference2, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(new global::System.Guid(InterfaceIds.GetPackageCatalogReference2Iid())), null);
            return ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference2;
        }
        /// <summary>
        /// The null-coalescing read skips the query once the field is set, so the interface is
        /// requested at most once per successful publish.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference2 => ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference2 ?? Make___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference2();
        /// <summary>
        /// Same pattern for the third interface, which AcceptSourceAgreements and SourceAgreements
        /// share.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference3()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference3, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(new global::System.Guid(InterfaceIds.GetPackageCatalogReference3Iid())), null);
            return ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference3;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference3 => ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference3 ?? Make___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference3();
        /// <summary>
        /// Same pattern for the fourth interface, which only PackageCatalogBackgroundUpdateInterval
        /// uses.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference4()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference4, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(new global::System.Guid(InterfaceIds.GetPackageCatalogReference4Iid())), null);
            return ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference4;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference4 => ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference4 ?? Make___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference4();
        /// <summary>
        /// Same pattern for the fifth interface, which only InstalledPackageInformationOnly uses.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference5()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference5, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(new global::System.Guid(InterfaceIds.GetPackageCatalogReference5Iid())), null);
            return ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference5;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference5 => ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference5 ?? Make___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference5();
        /// <summary>
        /// Same pattern for the sixth interface, which AuthenticationArguments and
        /// AuthenticationInfo share.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference6()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference6, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(new global::System.Guid(InterfaceIds.GetPackageCatalogReference6Iid())), null);
            return ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference6;
        }
        private global::WinRT.IObjectReference _objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference6 => ___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference6 ?? Make___objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference6();
        private global::Microsoft.Management.Deployment.IPackageCatalogReference _default => default;

        /// <summary>
        /// A zero pointer maps to null; any other pointer goes through MarshalInspectable, which
        /// supplies the managed wrapper for that native object.
        /// </summary>
        public static global::Microsoft.Management.Deployment.PackageCatalogReference FromAbi(nint thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : (global::Microsoft.Management.Deployment.PackageCatalogReference)global::WinRT.MarshalInspectable<global::Microsoft.Management.Deployment.PackageCatalogReference>.FromAbi(thisPtr);

        internal PackageCatalogReference(global::WinRT.IObjectReference objRef)
        {
            // Connect, ConnectAsync, Info and IsComposite read through this default-interface
            // reference, which IWinRTObject.NativeObject also returns for later queries.
            _inner = objRef.As(new global::System.Guid(InterfaceIds.GetPackageCatalogReferenceIid()));
        }

        /// <summary>
        /// Equal when the native pointers match. A null operand counts as pointer 0, so two nulls
        /// compare equal, while null compared with a wrapper holding a nonzero pointer does not.
        /// </summary>
        public static bool operator ==(PackageCatalogReference x, PackageCatalogReference y) => (x is not null ? x.ThisPtr : (nint)0) == (y is not null ? y.ThisPtr : (nint)0);
        public static bool operator !=(PackageCatalogReference x, PackageCatalogReference y) => !(x == y);
        public bool Equals(PackageCatalogReference other) => this == other;
        public override bool Equals(object obj) => obj is PackageCatalogReference other && this == other;
        /// <summary>
        /// Hashes the pointer that == compares, keeping hashing consistent with equality.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;

        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Creates the interface cache on first request; CompareExchange makes every thread share
        /// the first dictionary stored.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        /// <summary>
        /// Same first-request creation for the type-data dictionary exposed through IWinRTObject.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }

        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();


        /// <summary>
        /// Asynchronous form of Connect. Both go through the default interface and yield a
        /// ConnectResult, which this form wraps in an IAsyncOperation for the caller to await.
        /// </summary>
        public global::Windows.Foundation.IAsyncOperation<global::Microsoft.Management.Deployment.ConnectResult> ConnectAsync()
        {
            return global::ABI.Microsoft.Management.Deployment.IPackageCatalogReferenceMethods.ConnectAsync(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference);
        }

        public global::Microsoft.Management.Deployment.ConnectResult Connect()
        {
            // Synchronous form: it returns the ConnectResult directly from the native call.
            return global::ABI.Microsoft.Management.Deployment.IPackageCatalogReferenceMethods.Connect(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference);
        }

        public bool AcceptSourceAgreements
        {
            // Both accessors use the third interface. The setter writes to the native object with
            // no managed copy, so a later get returns whatever the native side reports.
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogReference3Methods.get_AcceptSourceAgreements(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference3);
            set => global::ABI.Microsoft.Management.Deployment.IPackageCatalogReference3Methods.set_AcceptSourceAgreements(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference3, value);
        }

        public string AdditionalPackageCatalogArguments
        {
            // Getter and setter use the second interface; the string passes straight to the native
            // object.
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogReference2Methods.get_AdditionalPackageCatalogArguments(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference2);
            set => global::ABI.Microsoft.Management.Deployment.IPackageCatalogReference2Methods.set_AdditionalPackageCatalogArguments(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference2, value);
        }

        public global::Microsoft.Management.Deployment.AuthenticationArguments AuthenticationArguments
        {
            // Getter and setter use the sixth interface, which AuthenticationInfo shares.
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogReference6Methods.get_AuthenticationArguments(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference6);
            set => global::ABI.Microsoft.Management.Deployment.IPackageCatalogReference6Methods.set_AuthenticationArguments(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference6, value);
        }

        public global::Microsoft.Management.Deployment.AuthenticationInfo AuthenticationInfo
        {
            // Read-only, served by the sixth interface; the first access to it or to
            // AuthenticationArguments triggers that interface's query.
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogReference6Methods.get_AuthenticationInfo(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference6);
        }

        public global::Microsoft.Management.Deployment.PackageCatalogInfo Info
        {
            // The ABI helper turns the native result into a PackageCatalogInfo wrapper, whose
            // equality then follows that object's own native pointer.
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogReferenceMethods.get_Info(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference);
        }

        public bool InstalledPackageInformationOnly
        {
            // Uses the fifth interface; the first get or set triggers its query.
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogReference5Methods.get_InstalledPackageInformationOnly(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference5);
            set => global::ABI.Microsoft.Management.Deployment.IPackageCatalogReference5Methods.set_InstalledPackageInformationOnly(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference5, value);
        }

        public bool IsComposite
        {
            // Served by the default interface, so it needs no extra query.
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogReferenceMethods.get_IsComposite(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference);
        }

        public global::System.TimeSpan PackageCatalogBackgroundUpdateInterval
        {
            // Uses the fourth interface; the value crosses as a TimeSpan in both directions.
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogReference4Methods.get_PackageCatalogBackgroundUpdateInterval(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference4);
            set => global::ABI.Microsoft.Management.Deployment.IPackageCatalogReference4Methods.set_PackageCatalogBackgroundUpdateInterval(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference4, value);
        }

        public global::System.Collections.Generic.IReadOnlyList<global::Microsoft.Management.Deployment.SourceAgreement> SourceAgreements
        {
            // Read-only list built from the native result. It uses the third interface, which
            // AcceptSourceAgreements also uses.
            get => global::ABI.Microsoft.Management.Deployment.IPackageCatalogReference3Methods.get_SourceAgreements(_objRef_global__Microsoft_Management_Deployment_IPackageCatalogReference3);
        }

        bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }

        /// <summary>
        /// IInspectable returns NotHandled so the runtime's default handling applies.
        /// IsOverridableInterface always returns false, so every other IID goes to the native
        /// object.
        /// </summary>
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(iid) || global::WinRT.InterfaceIIDs.IInspectable_IID == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // A non-negative HRESULT from TryAs means the native object supplied the interface in
            // ppv; a negative one yields NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
