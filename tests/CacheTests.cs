/*
 * Exercises the static Cache, whose entries persist across tests in the same process. The first
 * test therefore clears everything before it starts, and the second test uses a key that no other
 * test sets.
 */
using System;
using System.Linq;
using RenroNex.Helper;
using Xunit;

namespace RenroNex.Tests
{
    public class CacheTests
    {
        [Fact]
        public void SetsGetsListsAndRemovesItems()
        {
            Cache.RemoveAllCache();
            Cache.SetCache("a", 1);
            // An absolute expiry is accepted when the sliding time is TimeSpan.Zero. A nonzero
            // sliding time alongside it throws, as the next test shows, and stores nothing.
            Cache.SetCache("b", "two", DateTime.Now.AddMinutes(5), TimeSpan.Zero);
            Assert.Equal(1, Cache.GetCache("a"));
            Assert.Equal("two", Cache.GetCache("b"));
            Assert.Equal(new[] { "a", "b" }, Cache.ShowAllCache().Cast<string>().OrderBy(k => k));

            Cache.RemoveOneCache("a");
            Assert.Null(Cache.GetCache("a"));
            Cache.RemoveAllCache();
            Assert.Empty(Cache.ShowAllCache());
        }

        [Fact]
        public void BothExpirationsTogetherThrow()
        {
            Assert.Throws<ArgumentException>(() => Cache.SetCache("c", 1, DateTime.Now.AddMinutes(5), TimeSpan.FromMinutes(1)));
            Assert.Null(Cache.GetCache("c"));
        }
    }
}
