/*
 * Checks that NoSortHashtable lists its keys in first-insertion order through Add, the indexer,
 * Remove and Clear. It also checks that a rejected duplicate Add leaves both the key list and the
 * stored value unchanged.
 */
using System;
using System.Linq;
using RenroNex.Helper;
using Xunit;

namespace RenroNex.Tests
{
    public class NoSortHashtableTests
    {
        [Fact]
        public void KeepsKeysInInsertionOrder()
        {
            NoSortHashtable table = new NoSortHashtable();
            table.Add("z", 1);
            table.Add("a", 2);
            table["m"] = 3;
            // Setting an existing key through the indexer changes its value but keeps its original
            // position, so "z" stays first.
            table["z"] = 4;
            Assert.Equal(new object[] { "z", "a", "m" }, table.Keys.Cast<object>());
            table.Remove("a");
            Assert.Equal(new object[] { "z", "m" }, table.Keys.Cast<object>());
            Assert.False(table.ContainsKey("a"));
            table.Clear();
            Assert.Empty(table.Keys);
            Assert.Empty(table);
        }

        [Fact]
        public void DuplicateKeyThrowsAndIsListedOnce()
        {
            NoSortHashtable table = new NoSortHashtable();
            table.Add("k", 1);
            Assert.Throws<ArgumentException>(() => table.Add("k", 2));
            Assert.Equal(new object[] { "k" }, table.Keys.Cast<object>());
            Assert.Equal(1, table["k"]);
        }
    }
}
