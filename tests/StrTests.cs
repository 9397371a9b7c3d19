/*
 * Covers Str's two CutStr overloads, one cutting to a byte limit and one by start index and
 * length, along with StrArr2IntArr's array conversion and IsInt's range check.
 */
using RenroNex.Helper;
using Xunit;

namespace RenroNex.Tests
{
    public class StrTests
    {
        [Fact]
        public void CutsAndConvertsStrings()
        {
            bool result;
            Assert.Equal("abcd", Str.CutStr("abcdef", 4));
            Assert.Equal("cde", Str.CutStr("abcdef", 2, 3));
            Assert.Equal(new[] { 1, -2 }, Str.StrArr2IntArr(new[] { "1", "-2" }, out result));
            Assert.True(result);
            Assert.True(Str.IsInt("42"));
        }

        [Fact]
        public void CutByBytesDropsACharacterThatCrossesTheLimit()
        {
            // The limit counts bytes, and 'あ' takes two of them: 'a' plus 'あ' is 3 bytes. A limit
            // of 2 therefore drops 'あ' whole rather than splitting it, while a null string or a
            // zero limit gives "".
            Assert.Equal("a", Str.CutStr("aあb", 2));
            Assert.Equal("aあ", Str.CutStr("aあb", 3));
            Assert.Equal("ab", Str.CutStr("ab", 5));
            Assert.Equal("", Str.CutStr(null, 5));
            Assert.Equal("", Str.CutStr("ab", 0));
        }

        [Fact]
        public void CutByIndexClampsOrGivesNull()
        {
            // A length that runs past the end is clamped to the rest of the string, so index 3 of
            // "abcdef" gives "def". A negative start or a null string gives null.
            Assert.Equal("def", Str.CutStr("abcdef", 3, 10));
            Assert.Equal("ef", Str.CutStr("abcdef", 4, 5));
            Assert.Null(Str.CutStr("abcdef", -1, 3));
            Assert.Null(Str.CutStr(null, 0, 3));
        }

        [Fact]
        public void BadNumbersFailTheConversion()
        {
            bool result;
            // A null entry becomes 0 rather than failing. Any unparsable entry makes the whole
            // result null with result set to false, and an empty array also gives null.
            Assert.Equal(new[] { 0, 3 }, Str.StrArr2IntArr(new[] { null, "3" }, out result));
            Assert.Null(Str.StrArr2IntArr(new[] { "1", "x" }, out result));
            Assert.False(result);
            Assert.Null(Str.StrArr2IntArr(new string[0], out result));
            // IsInt rejects decimals, null, and values beyond Int32 such as 99999999999.
            Assert.False(Str.IsInt("1.5"));
            Assert.False(Str.IsInt("99999999999"));
            Assert.False(Str.IsInt(null));
        }
    }
}
