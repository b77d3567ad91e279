/*
 * Firmware kinds that GetFirmwareType reports. FirmwareTypeMax only marks the end of the range.
 */
namespace Windows.Win32.System.SystemInformation;

internal enum FIRMWARE_TYPE
{
    FirmwareTypeUnknown = 0,
    FirmwareTypeBios = 1,
    FirmwareTypeUefi = 2,
    FirmwareTypeMax = 3,
}
