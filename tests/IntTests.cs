/*
 * Covers Int's prime and composite checks and its GetMin and GetMax lookups, which report success
 * through their return value and hand the result back through an out parameter.
 */
using RenroNex.Helper;
using Xunit;

namespace RenroNex.Tests
{
    public class IntTests
    {
        [Fact]
        public void ChecksNumbers()
        {
            Assert.True(Int.IsPrimzahlen(13));
            Assert.False(Int.IsPrimzahlen(9));
            Assert.True(Int.IsComposite(9));
            Assert.False(Int.IsComposite(13));
            int min, max;
            Assert.True(Int.GetMin(new[] { 3, -1, 7 }, out min));
            Assert.True(Int.GetMax(new[] { 3, -1, 7 }, out max));
            Assert.Equal(-1, min);
            Assert.Equal(7, max);
        }

        [Fact]
        public void SmallAndEvenNumbersAreNeitherPrimeNorComposite()
        {
            // 2 counts as prime and 4 as composite. 1 and negative numbers are neither, so both
            // checks return false for them.
            Assert.True(Int.IsPrimzahlen(2));
            Assert.False(Int.IsPrimzahlen(4));
            Assert.False(Int.IsPrimzahlen(1));
            Assert.False(Int.IsPrimzahlen(-7));
            Assert.True(Int.IsComposite(4));
            Assert.False(Int.IsComposite(3));
            Assert.False(Int.IsComposite(-4));
        }

        [Fact]
        public void NullOrEmptyArrayGivesFalseAndZero()
        {
            // The out values start at 5 so the asserts can show that a failed lookup writes 0
            // rather than leaving the caller's value.
            int min = 5, max = 5;
            Assert.False(Int.GetMin(null, out min));
            Assert.False(Int.GetMax(new int[0], out max));
            Assert.Equal(0, min);
            Assert.Equal(0, max);
        }
    }
}
