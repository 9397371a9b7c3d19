/*
 * Drives Reg against one fixed subkey. The shared reg field, built with 1, works on CurrentUser,
 * while new Reg(0) works on LocalMachine. Dispose deletes the subkey tree from both hives without
 * throwing if it is absent, so each test starts with no key. The getters return false when the key
 * is missing or the stored value has another type. Otherwise they fill the ref argument, falling
 * back to the given default when the value name is absent.
 */
using System;
using System.Collections;
using System.Linq;
using Microsoft.Win32;
using RenroNex.Helper;
using Xunit;

namespace RenroNex.Tests
{
    /// <summary>
    /// Mono keeps the registry in files. Each test works on CurrentUser unless it says otherwise.
    /// </summary>
    public class RegTests : IDisposable
    {
        private const string Subkey = @"Software\RenroNexTests";
        private readonly Reg reg = new Reg(1);

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(Subkey, false);
            Registry.LocalMachine.DeleteSubKeyTree(Subkey, false);
        }

        [Fact]
        public void SetsReadsListsAndDeletesValues()
        {
            string s = null;
            int n = 0;
            ArrayList names = new ArrayList(), keys = new ArrayList();
            Assert.True(reg.SetStringValueKey(Subkey, "name", "value"));
            Assert.True(reg.SetIntValueKey(Subkey, "count", 5));
            // The plain string getter below returns the stored Base64 text, not the original
            // characters.
            Assert.True(reg.SetStringValueKeyToEncodingBase64(Subkey, "cn", "中文"));
            Assert.True(reg.SetStringValueKey(Subkey + @"\child", "x", "y"));

            Assert.True(reg.GetStringValueKey(Subkey, "name", ref s, "def"));
            Assert.Equal("value", s);
            Assert.True(reg.GetIntValueKey(Subkey, "count", ref n, 0));
            Assert.Equal(5, n);
            Assert.True(reg.GetStringValueKey(Subkey, "cn", ref s, "def"));
            Assert.Equal("1tDOxA==", s);
            Assert.True(reg.GetSubKeyValueNames(Subkey, ref names));
            // Value names come back in no fixed order, so they are sorted before comparing. The
            // child subkey does not appear among them.
            Assert.Equal(new[] { "cn", "count", "name" }, names.Cast<string>().OrderBy(x => x));
            Assert.True(reg.GetSubKeyNames(Subkey, ref keys));
            // GetSubKeyNames lists the subkey that was created by writing a value under
            // Subkey\child.
            Assert.Equal(new object[] { "child" }, keys.Cast<object>());

            Assert.True(reg.DelValueKey(Subkey, "name"));
            // The key still exists after the delete, so the getter succeeds and hands back the
            // default.
            Assert.True(reg.GetStringValueKey(Subkey, "name", ref s, "def"));
            Assert.Equal("def", s);
        }

        [Fact]
        public void ZeroPicksLocalMachineForThatInstanceOnly()
        {
            Assert.True(new Reg(0).SetStringValueKey(Subkey, "hive", "machine"));
            Assert.Equal("machine", Registry.LocalMachine.OpenSubKey(Subkey).GetValue("hive"));
            // The CurrentUser key stays absent, which shows that the instance built with 0 did not
            // touch the other hive.
            Assert.Null(Registry.CurrentUser.OpenSubKey(Subkey));
            // Constructing another Reg with no argument leaves the existing reg instance on
            // CurrentUser, as the next write shows.
            new Reg();
            Assert.True(reg.SetStringValueKey(Subkey, "hive", "user"));
            Assert.Equal("user", Registry.CurrentUser.OpenSubKey(Subkey).GetValue("hive"));
        }

        [Fact]
        public void MissingKeyGivesFalseAndMissingValueGivesDefault()
        {
            string s = null;
            int n = 0;
            ArrayList list = new ArrayList();
            Assert.False(reg.GetStringValueKey(Subkey, "name", ref s, "def"));
            Assert.False(reg.GetIntValueKey(Subkey, "count", ref n, 7));
            Assert.False(reg.GetSubKeyValueNames(Subkey, ref list));
            Assert.False(reg.GetSubKeyNames(Subkey, ref list));
            Assert.False(reg.DelValueKey(Subkey, "name"));

            // A negative stored integer is treated like a missing value: the getter still returns
            // true but gives the default, 8.
            Assert.True(reg.SetIntValueKey(Subkey, "minus", -1));
            Assert.True(reg.GetIntValueKey(Subkey, "count", ref n, 7));
            Assert.Equal(7, n);
            Assert.True(reg.GetIntValueKey(Subkey, "minus", ref n, 8));
            Assert.Equal(8, n);
            Assert.True(reg.GetStringValueKey(Subkey, "name", ref s, "def"));
            Assert.Equal("def", s);
            // Deleting an absent value name returns false even though the key now exists.
            Assert.False(reg.DelValueKey(Subkey, "name"));
        }

        [Fact]
        public void WrongTypeOrNullListGivesFalse()
        {
            string s = null;
            int n = 0;
            // A null list makes GetSubKeyValueNames return false even though the key exists.
            ArrayList list = null;
            Assert.True(reg.SetStringValueKey(Subkey, "text", "x"));
            Assert.True(reg.SetIntValueKey(Subkey, "number", 1));
            // Reading a string value as an int, or an int value as a string, returns false instead
            // of converting.
            Assert.False(reg.GetIntValueKey(Subkey, "text", ref n, 0));
            Assert.False(reg.GetStringValueKey(Subkey, "number", ref s, ""));
            Assert.False(reg.GetSubKeyValueNames(Subkey, ref list));
        }
    }
}
