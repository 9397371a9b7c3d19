/*
 * Checks FileIO's reading, writing and file-or-folder tests against two scratch folders. One sits
 * under the temp directory and is reached by full path. The other, with the same unique name, sits
 * under Application.StartupPath, which the folder-and-file overloads of Read, ReadTopLine and
 * ReadLastLine resolve against. Dispose removes both folders after each test, so no test sees
 * another's files.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RenroNex.Helper;
using Xunit;

namespace RenroNex.Tests
{
    /// <summary>
    /// FileIO joins paths with backslashes: under Mono these run with MONO_IOMAP=all.
    /// </summary>
    public class FileIOTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each test instance keeps folder names apart between tests and between
        /// runs.
        /// </summary>
        private readonly string folder = "FileIOTests" + Guid.NewGuid().ToString("N");
        private readonly string dir;
        private readonly string startupDir;

        public FileIOTests()
        {
            dir = Path.Combine(Path.GetTempPath(), folder);
            startupDir = Path.Combine(Application.StartupPath, folder);
        }

        public void Dispose()
        {
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            if (Directory.Exists(startupDir)) Directory.Delete(startupDir, true);
        }

        [Fact]
        public void WritesCountThenItemsAndReadsThemBack()
        {
            // Write puts the item count on the first line ahead of the items, so two items read
            // back as "2", "a", "b".
            Assert.True(FileIO.Write(Application.StartupPath + @"\" + folder, "t.txt", new[] { "a", "b" }));
            Assert.Equal(new[] { "2", "a", "b" }, FileIO.Read(Path.Combine(startupDir, "t.txt")));
            Assert.Equal(new[] { "2", "a", "b" }, FileIO.Read(folder, "t.txt"));
            Assert.Equal("2", FileIO.ReadTopLine(folder, "t.txt"));
            Assert.Equal("b", FileIO.ReadLastLine(folder, "t.txt"));
        }

        [Fact]
        public void TellsFilesFromFolders()
        {
            string file = Path.Combine(dir, "f.txt");
            Directory.CreateDirectory(dir);
            File.WriteAllText(file, "x");
            // IsExit is true for an existing file and false for a folder or null. IsFolder is true
            // for an existing directory and false for a file, a missing path or an empty string.
            Assert.True(FileIO.IsExit(file));
            Assert.False(FileIO.IsExit(dir));
            Assert.False(FileIO.IsExit(null));
            Assert.True(FileIO.IsFolder(dir));
            Assert.False(FileIO.IsFolder(file));
            Assert.False(FileIO.IsFolder(Path.Combine(dir, "missing")));
            Assert.False(FileIO.IsFolder(""));
        }

        [Fact]
        public void MissingOrEmptyFilesReadAsNull()
        {
            Assert.Null(FileIO.Read(Path.Combine(dir, "missing.txt")));
            Assert.Null(FileIO.Read(null));
            Assert.Null(FileIO.Read(folder, "missing.txt"));
            Assert.Null(FileIO.Read(folder, null));
            Directory.CreateDirectory(startupDir);
            File.WriteAllText(Path.Combine(startupDir, "empty.txt"), "");
            Assert.Null(FileIO.ReadTopLine(folder, "empty.txt"));
            Assert.Null(FileIO.ReadLastLine(folder, "empty.txt"));
            Assert.Null(FileIO.ReadTopLine(null, "empty.txt"));
        }

        [Fact]
        public void WriteWayAppendsOrOverwritesFromTheStart()
        {
            // A null item array writes nothing and returns false in either mode.
            Assert.False(FileIO.Write(dir, "w.txt", null));
            Assert.False(FileIO.Write(dir, "w.txt", null, FileMode.Append));
            Assert.True(FileIO.Write(dir, "w.txt", new[] { "aaaa", "bbbb" }));
            // FileMode.Open writes the new block over the old content from the start without
            // truncating it. The tail of the longer old text survives, so the old first item
            // "aaaa" is cut to "aa".
            Assert.True(FileIO.Write(dir, "w.txt", new[] { "c" }, FileMode.Open));
            Assert.Equal(new[] { "1", "c", "aa", "bbbb" }, FileIO.Read(Path.Combine(dir, "w.txt")));
            // Append adds a second count-and-items block after the existing content and leaves the
            // first count as it was.
            Assert.True(FileIO.Write(dir, "w.txt", new[] { "d" }, FileMode.Append));
            Assert.Equal(new[] { "1", "c", "aa", "bbbb", "1", "d" }, FileIO.Read(Path.Combine(dir, "w.txt")));
        }
    }
}
