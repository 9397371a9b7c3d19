/*
 * Pins the accept and reject boundaries of Regexp's validators and of GetDomain, including what
 * each does with surrounding text, extra characters and null or empty input.
 */
using System;
using RenroNex.Helper;
using Xunit;

namespace RenroNex.Tests
{
    public class RegexpTests
    {
        [Fact]
        public void ValidatesByPattern()
        {
            Assert.True(Regexp.IsQQ("12345@qq.com"));
            Assert.False(Regexp.IsQQ("12345@qq.com.cn"));
            // IsEmail accepts surrounding spaces and a multi-part domain. It rejects a domain with
            // no dot and a final domain part of eleven letters.
            Assert.True(Regexp.IsEmail(" a.b@mail.example.com "));
            Assert.False(Regexp.IsEmail("a@b"));
            // A number starting 12 fails. So do a number with trailing text, one with a twelfth
            // digit and one containing a comma.
            Assert.True(Regexp.IsMobile("13812345678"));
            Assert.False(Regexp.IsMobile("12812345678"));
            // ID numbers pass with 18 characters ending in a digit or an x of either case, or with
            // 15 digits. A 16-digit number fails.
            Assert.True(Regexp.IsIDcard("11010519491231002x"));
            Assert.True(Regexp.IsIDcard("11010519491231002X"));
            Assert.True(Regexp.IsIDcard("110105491231002"));
            Assert.Equal("hell.baidu.com", Regexp.GetDomain("http://hell.baidu.com/index.html"));
            Assert.Equal("hell.baidu.com", Regexp.GetDomain("https://hell.baidu.com/index.html"));
        }

        [Fact]
        public void EdgesOfThePatterns()
        {
            // A null input throws ArgumentNullException instead of returning false.
            Assert.Throws<ArgumentNullException>(() => Regexp.IsQQ(null));
            Assert.False(Regexp.IsEmail("a@example.abcdefghijk"));
            Assert.False(Regexp.IsMobile("13812345678 and more"));
            Assert.False(Regexp.IsMobile("135123456789"));
            Assert.False(Regexp.IsMobile("1,812345678"));
            Assert.False(Regexp.IsIDcard("1101054912310021"));
            Assert.Null(Regexp.GetDomain(""));
            Assert.Null(Regexp.GetDomain("ftp://hell.baidu.com/"));
        }
    }
}
