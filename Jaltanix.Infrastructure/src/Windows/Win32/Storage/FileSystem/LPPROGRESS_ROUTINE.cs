using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Storage.FileSystem;

[global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Winapi)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal unsafe delegate uint LPPROGRESS_ROUTINE(
    long TotalFileSize,
    long TotalBytesTransferred,
    long StreamSize,
    long StreamBytesTransferred,
    uint dwStreamNumber,
    LPPROGRESS_ROUTINE_CALLBACK_REASON dwCallbackReason,
    HANDLE hSourceFile,
    HANDLE hDestinationFile,
    [global::System.Runtime.InteropServices.Optional] void* lpData);
