/*
 * Tests PaymentGateway_ResultIOB.Decrypt against a known ciphertext, then against malformed input.
 */
using System;
using System.Security.Cryptography;
using Xunit;

public class DecryptTests
{
    const string Key = "bank key", IV = "0123456789abcdef";
    readonly PaymentGateway_ResultIOB page = new PaymentGateway_ResultIOB();

    [Fact]
    public void DecryptReturnsThePlainText()
    {
        // Made with: openssl enc -aes-256-cbc -K <SHA-256 of Key> -iv <hex of IV>
        Assert.Equal("status=Success&amount=100.00", page.Decrypt("3+VfMLvQIXMHWtFyHjMIBTCoshgM9+ovPuT0BlYXvHA=", Key, IV));
    }

    [Fact]
    public void DecryptRejectsBadInput()
    {
        // Text that is not valid Base64 must surface as a FormatException.
        Assert.Throws<FormatException>(() => page.Decrypt("not base64!", Key, IV));
        // An eight-character IV, half the sixteen used above, must raise a cryptographic
        // exception.
        Assert.ThrowsAny<CryptographicException>(() => page.Decrypt("AAAAAAAAAAAAAAAAAAAAAA==", Key, "short iv"));
    }
}
