/*
 * Checks Pager.Page2Index, which turns a 1-based page number and page size into an inclusive
 * 1-based row range.
 */
using RenroNex.Helper;
using Xunit;

namespace RenroNex.Tests
{
    public class PagerTests
    {
        [Fact]
        public void TurnsPageIntoRowRange()
        {
            int from, to;
            // Page 3 with a size of 10 skips 2×10 rows, giving rows 21 to 30.
            Pager.Page2Index(3, 10, out from, out to);
            Assert.Equal(21, from);
            Assert.Equal(30, to);
        }

        [Fact]
        public void ZeroOrNegativeIndexAndSizeCountAsOne()
        {
            int from, to;
            Pager.Page2Index(0, -5, out from, out to);
            Assert.Equal(1, from);
            Assert.Equal(1, to);
        }
    }
}
