using System.Runtime.InteropServices;
using Windows.Win32;
using Windows.Win32.Foundation;
using Xunit;

namespace Jaltanix.Tests.Interop;

public unsafe class Win32TypesTests
{
    [Fact]
    public void PWSTR_length_stops_at_the_first_null()
    {
        // CreateProcessWithToken cuts the command-line span to this length after the call.
        fixed (char* text = "app.exe x\0\0\0")
        {
            Assert.Equal(9, new PWSTR(text).Length);
        }
        Assert.Equal(0, default(PWSTR).Length);
    }

    [Fact]
    public void BSTR_length_comes_from_its_prefix_not_a_null()
    {
        var bstr = (BSTR)Marshal.StringToBSTR("a\0bc");
        try
        {
            Assert.Equal("a\0bc", bstr.ToString());
        }
        finally
        {
            Marshal.FreeBSTR(bstr);
        }
    }

    [Fact]
    public void VARIANT_BOOL_true_is_all_bits_set()
    {
        VARIANT_BOOL on = true;
        Assert.Equal(-1, on.Value);
        Assert.False((bool)default(VARIANT_BOOL));
    }

    [Fact]
    public void A_fixed_char_array_reads_up_to_its_null()
    {
        var text = new __char_128();
        "GPU 0".AsSpan().CopyTo(text);
        Assert.Equal("GPU 0", text.ToString());
    }
}
