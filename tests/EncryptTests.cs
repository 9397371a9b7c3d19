/*
 * Pins Encrypt's text transforms to known outputs: MD5 as uppercase hex in a full or short form,
 * Base64 both ways, repeated Base64 rounds, and ToQQEncryption as the Base64 of the full MD5.
 */
using System;
using RenroNex.Helper;
using Xunit;

namespace RenroNex.Tests
{
    public class EncryptTests
    {
        [Fact]
        public void HashesAndEncodesText()
        {
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Encrypt.ToMD5("abc", true));
            // The short form is the middle 16 characters of the full hash, positions 8 to 23:
            // "900150983CD24FB0..." gives "3CD24FB0D6963F7D".
            Assert.Equal("3CD24FB0D6963F7D", Encrypt.ToMD5("abc", false));
            Assert.Equal("YWJj", Encrypt.ToBase64("abc"));
            Assert.Equal("abc", Encrypt.Base64ToStr("YWJj"));
            Assert.Equal(Encrypt.ToBase64("900150983CD24FB0D6963F7D28E17F72"), Encrypt.ToQQEncryption("abc"));
            // Each round encodes the previous output: "abc" gives "YWJj", and encoding "YWJj"
            // again gives "WVdKag==".
            Assert.Equal("WVdKag==", Encrypt.NBase64("abc", 2));
            Assert.Equal("abc", Encrypt.NBase64ToStr("WVdKag==", 2));
        }

        [Fact]
        public void Md5HashesTextAsPassedAndNullThrows()
        {
            Assert.NotEqual(Encrypt.ToMD5("abc", true), Encrypt.ToMD5(" abc", true));
            Assert.Throws<NullReferenceException>(() => Encrypt.ToMD5(null, true));
        }

        [Fact]
        public void Base64TrimsAndTakesNullAsEmpty()
        {
            Assert.Equal("YWJj", Encrypt.ToBase64(" abc "));
            Assert.Equal("", Encrypt.ToBase64(null));
            // 44 is the Base64 length of a 32-character hash (32 bytes make 11 groups of 4), so
            // the padded input still gets the full MD5 of the trimmed text.
            Assert.Equal(44, Encrypt.ToQQEncryption(" abc ").Length);
            Assert.Equal(Encrypt.ToQQEncryption("abc"), Encrypt.ToQQEncryption(" abc "));
        }

        [Fact]
        public void NoRoundsLeaveTextAndBadBase64Throws()
        {
            // Zero or negative round counts return the input unchanged in both directions.
            Assert.Equal("abc", Encrypt.NBase64("abc", 0));
            Assert.Equal("YWJj", Encrypt.NBase64ToStr("YWJj", -1));
            Assert.Throws<FormatException>(() => Encrypt.Base64ToStr("not base64!"));
        }
    }
}
