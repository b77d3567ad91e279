/*
 * Declares heap flags with only the empty value, HEAP_NONE, which is passed as zero.
 */
namespace Windows.Win32.System.Memory;

[Flags]
internal enum HEAP_FLAGS : uint
{
    HEAP_NONE = 0x00000000,
}
