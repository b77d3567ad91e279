/*
 * Declares the VHD interop types for OpenVirtualDisk and AttachVirtualDisk. These are the storage
 * type that names the disk format, the access masks and flags, and the versioned parameter
 * structs. For a parameter struct, pick a version, set Version to it and fill in only the matching
 * union member. Every member starts at offset 0 and shares the same bytes, so writing a second
 * member overwrites the first.
 */
#pragma warning disable CS0649 // Interop structs: native code or other assemblies fill the fields.
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Storage.Vhd;

internal partial struct VIRTUAL_STORAGE_TYPE
{
    /// <summary>
    /// DeviceId names the format, such as VHD or VHDX, and VendorId names the vendor that defines
    /// it.
    /// </summary>
    internal uint DeviceId;
    internal Guid VendorId;
}

[Flags]
internal enum VIRTUAL_DISK_ACCESS_MASK : uint
{
    VIRTUAL_DISK_ACCESS_NONE = 0x00000000,
    VIRTUAL_DISK_ACCESS_ATTACH_RO = 0x00010000,
    VIRTUAL_DISK_ACCESS_ATTACH_RW = 0x00020000,
    VIRTUAL_DISK_ACCESS_DETACH = 0x00040000,
    VIRTUAL_DISK_ACCESS_GET_INFO = 0x00080000,
    /// <summary>
    /// 0x10000 | 0x40000 | 0x80000 = 0xD0000, so READ is ATTACH_RO, DETACH and GET_INFO together.
    /// </summary>
    VIRTUAL_DISK_ACCESS_READ = 0x000D0000,
}

[Flags]
internal enum OPEN_VIRTUAL_DISK_FLAG : uint
{
    OPEN_VIRTUAL_DISK_FLAG_NONE = 0x00000000,
    /// <summary>
    /// Opens a differencing disk without opening its parent chain.
    /// </summary>
    OPEN_VIRTUAL_DISK_FLAG_NO_PARENTS = 0x00000001,
}

[Flags]
internal enum ATTACH_VIRTUAL_DISK_FLAG : uint
{
    ATTACH_VIRTUAL_DISK_FLAG_NONE = 0x00000000,
    ATTACH_VIRTUAL_DISK_FLAG_READ_ONLY = 0x00000001,
    ATTACH_VIRTUAL_DISK_FLAG_NO_DRIVE_LETTER = 0x00000002,
    /// <summary>
    /// The disk stays attached after its handle is closed, until it is detached explicitly.
    /// </summary>
    ATTACH_VIRTUAL_DISK_FLAG_PERMANENT_LIFETIME = 0x00000004,
}

internal enum OPEN_VIRTUAL_DISK_VERSION
{
    OPEN_VIRTUAL_DISK_VERSION_UNSPECIFIED = 0,
    OPEN_VIRTUAL_DISK_VERSION_1 = 1,
    OPEN_VIRTUAL_DISK_VERSION_2 = 2,
    OPEN_VIRTUAL_DISK_VERSION_3 = 3,
}

internal enum ATTACH_VIRTUAL_DISK_VERSION
{
    ATTACH_VIRTUAL_DISK_VERSION_UNSPECIFIED = 0,
    ATTACH_VIRTUAL_DISK_VERSION_1 = 1,
    ATTACH_VIRTUAL_DISK_VERSION_2 = 2,
}

/// <summary>Version picks which member of the union the call reads.</summary>
internal partial struct OPEN_VIRTUAL_DISK_PARAMETERS
{
    internal OPEN_VIRTUAL_DISK_VERSION Version;
    internal _Anonymous_e__Union Anonymous;

    [StructLayout(LayoutKind.Explicit)]
    internal partial struct _Anonymous_e__Union
    {
        [FieldOffset(0)] internal _Version1_e__Struct Version1;
        /// <summary>
        /// Version2 and Version3 begin with the same three fields. Version3 only appends SnapshotId
        /// at the end.
        /// </summary>
        [FieldOffset(0)] internal _Version2_e__Struct Version2;
        [FieldOffset(0)] internal _Version3_e__Struct Version3;

        internal partial struct _Version1_e__Struct
        {
            internal uint RWDepth;
        }

        internal partial struct _Version2_e__Struct
        {
            internal BOOL GetInfoOnly;
            internal BOOL ReadOnly;
            internal Guid ResiliencyGuid;
        }

        internal partial struct _Version3_e__Struct
        {
            internal BOOL GetInfoOnly;
            internal BOOL ReadOnly;
            internal Guid ResiliencyGuid;
            internal Guid SnapshotId;
        }
    }
}

/// <summary>Version picks which member of the union the call reads.</summary>
internal partial struct ATTACH_VIRTUAL_DISK_PARAMETERS
{
    internal ATTACH_VIRTUAL_DISK_VERSION Version;
    internal _Anonymous_e__Union Anonymous;

    [StructLayout(LayoutKind.Explicit)]
    internal partial struct _Anonymous_e__Union
    {
        [FieldOffset(0)] internal _Version1_e__Struct Version1;
        [FieldOffset(0)] internal _Version2_e__Struct Version2;

        internal partial struct _Version1_e__Struct
        {
            internal uint Reserved;
        }

        internal partial struct _Version2_e__Struct
        {
            /// <summary>
            /// Version 2 limits the attached disk to RestrictedLength bytes, starting at
            /// RestrictedOffset.
            /// </summary>
            internal ulong RestrictedOffset;
            internal ulong RestrictedLength;
        }
    }
}
