/*
 * Declares the IMAPI2 file-system enums. They cover which file systems an image holds, what kind
 * of item a path names, the physical media type, and the El Torito boot platform and emulation
 * choices.
 */
namespace Windows.Win32.Storage.Imapi;

/// <summary>
/// The flags combine, so an image holding both ISO9660 and Joliet reads 1 | 2 = 3.
/// </summary>
[Flags]
internal enum FsiFileSystems
{
    FsiFileSystemNone = 0,
    FsiFileSystemISO9660 = 1,
    FsiFileSystemJoliet = 2,
    FsiFileSystemUDF = 4,
    FsiFileSystemUnknown = 0x40000000,
}

internal enum FsiItemType
{
    FsiItemNotFound = 0,
    FsiItemDirectory = 1,
    FsiItemFile = 2,
}

internal enum IMAPI_MEDIA_PHYSICAL_TYPE
{
    IMAPI_MEDIA_TYPE_UNKNOWN = 0,
    IMAPI_MEDIA_TYPE_CDROM = 1,
    IMAPI_MEDIA_TYPE_DVDROM = 4,
    IMAPI_MEDIA_TYPE_DVDPLUSR = 6,
    IMAPI_MEDIA_TYPE_DVDPLUSR_DUALLAYER = 8,
    IMAPI_MEDIA_TYPE_DISK = 12,
    IMAPI_MEDIA_TYPE_BDR = 18,
}

internal enum PlatformId
{
    PlatformX86 = 0,
    PlatformPowerPC = 1,
    PlatformMac = 2,
    PlatformEFI = 0xEF,
}

internal enum EmulationType
{
    EmulationNone = 0,
    Emulation12MFloppy = 1,
    Emulation144MFloppy = 2,
    Emulation288MFloppy = 3,
    EmulationHardDisk = 4,
}
