using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

namespace Windows.Win32.Storage.Imapi;

[SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.Guid("27354133-7F64-5B0F-8F00-5D77AFBE261E")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[ComImport]
internal interface IDiscRecorder2
{
    void EjectMedia();

    void CloseTray();

    void AcquireExclusiveAccess(VARIANT_BOOL force, BSTR __MIDL__IDiscRecorder20000);

    void ReleaseExclusiveAccess();

    void DisableMcn();

    void EnableMcn();

    void InitializeDiscRecorder(BSTR recorderUniqueId);

    BSTR ActiveDiscRecorder { get; }

    BSTR VendorId { get; }

    BSTR ProductId { get; }

    BSTR ProductRevision { get; }

    BSTR VolumeName { get; }

    unsafe SAFEARRAY* VolumePathNames { get; }

    VARIANT_BOOL DeviceCanLoadMedia { get; }

    int LegacyDeviceNumber { get; }

    unsafe SAFEARRAY* SupportedFeaturePages { get; }

    unsafe SAFEARRAY* CurrentFeaturePages { get; }

    unsafe SAFEARRAY* SupportedProfiles { get; }

    unsafe SAFEARRAY* CurrentProfiles { get; }

    unsafe SAFEARRAY* SupportedModePages { get; }

    BSTR ExclusiveAccessOwner { get; }
}
