/*
 * Lists the session facts that WTSQuerySessionInformation is asked for.
 */
namespace Windows.Win32.System.RemoteDesktop;

internal enum WTS_INFO_CLASS
{
    WTSSessionId = 4,
    WTSUserName = 5,
    WTSDomainName = 7,
}
