using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

namespace Windows.Win32.Storage.Imapi;

[global::System.Runtime.InteropServices.Guid("2C941FE1-975B-59BE-A960-9A2A262853A5")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[ComImport]
internal interface IFileSystemImage
{
    IFsiDirectoryItem Root { get; }

    int SessionStartBlock { get; set; }

    int FreeMediaBlocks { get; set; }

    void SetMaxMediaBlocksFromDevice(IDiscRecorder2 discRecorder);

    int UsedBlocks { get; }

    BSTR VolumeName { get; set; }

    BSTR ImportedVolumeName { get; }

    IBootOptions BootImageOptions { get; set; }

    int FileCount { get; }

    int DirectoryCount { get; }

    BSTR WorkingDirectory { get; set; }

    int ChangePoint { get; }

    VARIANT_BOOL StrictFileSystemCompliance { get; set; }

    VARIANT_BOOL UseRestrictedCharacterSet { get; set; }

    FsiFileSystems FileSystemsToCreate { get; set; }

    FsiFileSystems FileSystemsSupported { get; }

    int UDFRevision { get; set; }

    unsafe SAFEARRAY* UDFRevisionsSupported { get; }

    void ChooseImageDefaults(IDiscRecorder2 discRecorder);

    void ChooseImageDefaultsForMediaType(IMAPI_MEDIA_PHYSICAL_TYPE value);

    int ISO9660InterchangeLevel { get; set; }

    unsafe SAFEARRAY* ISO9660InterchangeLevelsSupported { get; }

    void CreateResultImage(out IFileSystemImageResult resultStream);

    unsafe void Exists(BSTR fullPath, FsiItemType* itemType);

    unsafe void CalculateDiscIdentifier(BSTR* discIdentifier);

    unsafe void IdentifyFileSystemsOnDisc(IDiscRecorder2 discRecorder, FsiFileSystems* fileSystems);

    unsafe void GetDefaultFileSystemForImport(FsiFileSystems fileSystems, FsiFileSystems* importDefault);

    unsafe void ImportFileSystem(FsiFileSystems* importedFileSystem);

    void ImportSpecificFileSystem(FsiFileSystems fileSystemToUse);

    void RollbackToChangePoint(int changePoint);

    void LockInChangePoint();

    void CreateDirectoryItem(BSTR name, out IFsiDirectoryItem newItem);

    void CreateFileItem(BSTR name, out IFsiFileItem newItem);

    BSTR VolumeNameUDF { get; }

    BSTR VolumeNameJoliet { get; }

    BSTR VolumeNameISO9660 { get; }

    VARIANT_BOOL StageFiles { get; set; }

    unsafe SAFEARRAY* MultisessionInterfaces { get; set; }
}
