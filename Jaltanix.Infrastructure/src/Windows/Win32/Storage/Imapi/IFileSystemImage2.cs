using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

namespace Windows.Win32.Storage.Imapi;

[SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.Guid("D7644B2C-1537-4767-B62F-F1387B02DDFD")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[ComImport]
internal interface IFileSystemImage2 : IFileSystemImage
{
    new IFsiDirectoryItem Root { get; }

    new int SessionStartBlock { get; set; }

    new int FreeMediaBlocks { get; set; }

    new void SetMaxMediaBlocksFromDevice(IDiscRecorder2 discRecorder);

    new int UsedBlocks { get; }

    new BSTR VolumeName { get; set; }

    new BSTR ImportedVolumeName { get; }

    new IBootOptions BootImageOptions { get; set; }

    new int FileCount { get; }

    new int DirectoryCount { get; }

    new BSTR WorkingDirectory { get; set; }

    new int ChangePoint { get; }

    new VARIANT_BOOL StrictFileSystemCompliance { get; set; }

    new VARIANT_BOOL UseRestrictedCharacterSet { get; set; }

    new FsiFileSystems FileSystemsToCreate { get; set; }

    new FsiFileSystems FileSystemsSupported { get; }

    new int UDFRevision { get; set; }

    new unsafe SAFEARRAY* UDFRevisionsSupported { get; }

    new void ChooseImageDefaults(IDiscRecorder2 discRecorder);

    new void ChooseImageDefaultsForMediaType(IMAPI_MEDIA_PHYSICAL_TYPE value);

    new int ISO9660InterchangeLevel { get; set; }

    new unsafe SAFEARRAY* ISO9660InterchangeLevelsSupported { get; }

    new void CreateResultImage(out IFileSystemImageResult resultStream);

    new unsafe void Exists(BSTR fullPath, FsiItemType* itemType);

    new unsafe void CalculateDiscIdentifier(BSTR* discIdentifier);

    new unsafe void IdentifyFileSystemsOnDisc(IDiscRecorder2 discRecorder, FsiFileSystems* fileSystems);

    new unsafe void GetDefaultFileSystemForImport(FsiFileSystems fileSystems, FsiFileSystems* importDefault);

    new unsafe void ImportFileSystem(FsiFileSystems* importedFileSystem);

    new void ImportSpecificFileSystem(FsiFileSystems fileSystemToUse);

    new void RollbackToChangePoint(int changePoint);

    new void LockInChangePoint();

    new void CreateDirectoryItem(BSTR name, out IFsiDirectoryItem newItem);

    new void CreateFileItem(BSTR name, out IFsiFileItem newItem);

    new BSTR VolumeNameUDF { get; }

    new BSTR VolumeNameJoliet { get; }

    new BSTR VolumeNameISO9660 { get; }

    new VARIANT_BOOL StageFiles { get; set; }

    new unsafe SAFEARRAY* MultisessionInterfaces { get; set; }

    unsafe SAFEARRAY* BootImageOptionsArray { get; set; }
}
