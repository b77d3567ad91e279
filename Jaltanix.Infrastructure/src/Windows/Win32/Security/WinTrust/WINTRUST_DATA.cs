/*
 * Declares the argument structs that WinVerifyTrust uses to check a file's Authenticode signature.
 * It also declares the enums for UI, revocation checking, the union choice, state handling,
 * provider flags and UI context. WINTRUST_DATA points at a WINTRUST_FILE_INFO through its union,
 * and dwUnionChoice must then be WTD_CHOICE_FILE.
 */
#pragma warning disable CS0649 // Interop structs: native code or other assemblies fill the fields.
using Windows.Win32.Foundation;

namespace Windows.Win32.Security.WinTrust;

/// <summary>The WinVerifyTrust input (wintrust.h); only the file member of the union is declared.</summary>
internal unsafe partial struct WINTRUST_DATA
{
    /// <summary>
    /// Both cbStruct fields, here and in WINTRUST_FILE_INFO, must hold the size of their own
    /// struct.
    /// </summary>
    internal uint cbStruct;
    internal void* pPolicyCallbackData;
    internal void* pSIPClientData;
    internal WINTRUST_DATA_UICHOICE dwUIChoice;
    internal WINTRUST_DATA_REVOCATION_CHECKS fdwRevocationChecks;
    internal WINTRUST_DATA_UNION_CHOICE dwUnionChoice;
    internal _Anonymous_e__Union Anonymous;
    /// <summary>
    /// With WTD_STATEACTION_VERIFY the call leaves state in hWVTStateData. A second call with
    /// WTD_STATEACTION_CLOSE must release that state.
    /// </summary>
    internal WINTRUST_DATA_STATE_ACTION dwStateAction;
    internal HANDLE hWVTStateData;
    internal PWSTR pwszURLReference;
    internal WINTRUST_DATA_PROVIDER_FLAGS dwProvFlags;
    internal WINTRUST_DATA_UICONTEXT dwUIContext;
    internal void* pSignatureSettings;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    internal partial struct _Anonymous_e__Union
    {
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        internal WINTRUST_FILE_INFO* pFile;
    }
}

internal unsafe partial struct WINTRUST_FILE_INFO
{
    internal uint cbStruct;
    internal PCWSTR pcwszFilePath;
    /// <summary>
    /// An optional open handle to the same file that pcwszFilePath names.
    /// </summary>
    internal HANDLE hFile;
    internal global::System.Guid* pgKnownSubject;
}

internal enum WINTRUST_DATA_UICHOICE : uint
{
    WTD_UI_ALL = 1,
    WTD_UI_NONE = 2,
    WTD_UI_NOBAD = 3,
    WTD_UI_NOGOOD = 4,
}

internal enum WINTRUST_DATA_REVOCATION_CHECKS : uint
{
    WTD_REVOKE_NONE = 0,
    WTD_REVOKE_WHOLECHAIN = 1,
}

internal enum WINTRUST_DATA_UNION_CHOICE : uint
{
    WTD_CHOICE_FILE = 1,
    WTD_CHOICE_CATALOG = 2,
    WTD_CHOICE_BLOB = 3,
    WTD_CHOICE_SIGNER = 4,
    WTD_CHOICE_CERT = 5,
}

internal enum WINTRUST_DATA_STATE_ACTION : uint
{
    WTD_STATEACTION_IGNORE = 0,
    WTD_STATEACTION_VERIFY = 1,
    WTD_STATEACTION_CLOSE = 2,
}

[Flags]
internal enum WINTRUST_DATA_PROVIDER_FLAGS : uint
{
    WTD_REVOCATION_CHECK_CHAIN_EXCLUDE_ROOT = 0x00000080,
    /// <summary>
    /// Revocation checks then use only cached data and fetch nothing over the network.
    /// </summary>
    WTD_CACHE_ONLY_URL_RETRIEVAL = 0x00001000,
}

internal enum WINTRUST_DATA_UICONTEXT : uint
{
    WTD_UICONTEXT_EXECUTE = 0,
    WTD_UICONTEXT_INSTALL = 1,
}
