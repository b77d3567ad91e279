using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Security.Cryptography;
using Windows.Win32.Security.WinTrust;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// A file is Microsoft-signed when WinVerifyTrust accepts its embedded Authenticode signature and
/// that signature's signer is Microsoft Corporation under a Microsoft root.
/// </summary>
internal sealed class AuthenticodeVerifier(ILogService log) : IAuthenticodeVerifier
{
    public bool IsMicrosoftSigned(string path)
    {
        if (!IsTrusted(path))
            return false;
        using var signer = SignerOf(path);
        if (signer is not null && IsMicrosoft(signer))
            return true;
        log.LogWarning($"{path} is signed, but not by Microsoft ({signer?.Subject})");
        return false;
    }

    private unsafe bool IsTrusted(string path)
    {
        int result;
        fixed (char* file = path)
        {
            var fileInfo = new WINTRUST_FILE_INFO { cbStruct = (uint)sizeof(WINTRUST_FILE_INFO), pcwszFilePath = file };
            var data = new WINTRUST_DATA
            {
                cbStruct = (uint)sizeof(WINTRUST_DATA),
                dwUIChoice = WINTRUST_DATA_UICHOICE.WTD_UI_NONE,
                fdwRevocationChecks = WINTRUST_DATA_REVOCATION_CHECKS.WTD_REVOKE_NONE,
                dwUnionChoice = WINTRUST_DATA_UNION_CHOICE.WTD_CHOICE_FILE,
                dwStateAction = WINTRUST_DATA_STATE_ACTION.WTD_STATEACTION_VERIFY,
            };
            data.Anonymous.pFile = &fileInfo;
            var action = PInvoke.WINTRUST_ACTION_GENERIC_VERIFY_V2;
            result = PInvoke.WinVerifyTrust(HWND.Null, ref action, &data);
            // The verify call keeps state until it is closed, whatever it answered.
            data.dwStateAction = WINTRUST_DATA_STATE_ACTION.WTD_STATEACTION_CLOSE;
            PInvoke.WinVerifyTrust(HWND.Null, ref action, &data);
        }

        if (result != 0)
            log.LogWarning($"The signature of {path} is not trusted (0x{result:X8})");
        return result == 0;
    }

    // The first signer of the embedded PKCS #7 message; null when there is none.
    private static unsafe X509Certificate2? SignerOf(string path)
    {
        void* message = null;
        try
        {
            fixed (char* file = path)
            {
                if (!PInvoke.CryptQueryObject(CERT_QUERY_OBJECT_TYPE.CERT_QUERY_OBJECT_FILE, file,
                        CERT_QUERY_CONTENT_TYPE_FLAGS.CERT_QUERY_CONTENT_FLAG_PKCS7_SIGNED_EMBED,
                        CERT_QUERY_FORMAT_TYPE_FLAGS.CERT_QUERY_FORMAT_FLAG_BINARY, 0, null, null, null, null, &message, null))
                    return null;
            }

            uint size = 0;
            if (!PInvoke.CryptMsgGetParam(message, PInvoke.CMSG_ENCODED_MESSAGE, 0, null, &size))
                return null;
            var encoded = new byte[size];
            fixed (byte* buffer = encoded)
            {
                if (!PInvoke.CryptMsgGetParam(message, PInvoke.CMSG_ENCODED_MESSAGE, 0, buffer, &size))
                    return null;
            }

            var cms = new SignedCms();
            cms.Decode(encoded.AsSpan(0, (int)size));
            return cms.SignerInfos.Count > 0 ? cms.SignerInfos[0].Certificate : null;
        }
        finally
        {
            PInvoke.CryptMsgClose(message);
        }
    }

    // WinVerifyTrust has judged the chain; this only names whose it is.
    private static bool IsMicrosoft(X509Certificate2 signer)
    {
        using var chain = new X509Chain();
        chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
        chain.Build(signer);
        var root = chain.ChainElements[^1].Certificate;
        return signer.Subject.Contains("O=Microsoft Corporation", StringComparison.Ordinal)
            && root.Subject.StartsWith("CN=Microsoft Root Certificate Authority", StringComparison.Ordinal);
    }
}
