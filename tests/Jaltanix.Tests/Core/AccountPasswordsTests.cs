/*
 * These tests pin how AccountPasswords stores a password and reads it back. Obscure turns a
 * password and its element name into one Base64 string, and TryDeobscure returns the password only
 * when the same element name is given. A null or non-Base64 value reads as no password.
 */
using Jaltanix.Core.Features.Autounattend;
using Xunit;

namespace Jaltanix.Tests.Core;

public class AccountPasswordsTests
{
    [Fact]
    public void A_password_reads_back_only_with_its_own_element_name()
    {
        var stored = AccountPasswords.Obscure("pw", "AdministratorPassword");

        // Base64 of the UTF-16LE text "pwAdministratorPassword".
        Assert.Equal("cAB3AEEAZABtAGkAbgBpAHMAdAByAGEAdABvAHIAUABhAHMAcwB3AG8AcgBkAA==", stored);
        Assert.True(AccountPasswords.TryDeobscure(stored, "AdministratorPassword", out var password));
        Assert.Equal("pw", password);
        // The same password stored under "Password" does not decode as "AdministratorPassword".
        // The element name is part of the stored form, so it cannot be moved to another element.
        Assert.False(AccountPasswords.TryDeobscure(AccountPasswords.Obscure("pw", "Password"), "AdministratorPassword", out _));
    }

    [Theory]
    [InlineData(null)]
    [InlineData("not base64!")]
    public void Anything_else_is_no_password(string? value)
    {
        Assert.False(AccountPasswords.TryDeobscure(value, "Password", out var password));
        // Even when reading fails, the out value is the empty string, not null.
        Assert.Equal(string.Empty, password);
    }
}
