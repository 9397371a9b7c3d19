/*
 * Runs Example.Program.Main in-process with Console output redirected to a StringWriter. It calls
 * Main once on a temporary three-line file and once with no arguments, then checks the captured
 * text. The finally block restores the console and deletes the file even if Main throws.
 */
using System;
using System.IO;
using RenroNex.Helper;
using Xunit;

namespace RenroNex.Tests
{
    /// <summary>
    /// The example is the caller that fills a CodeLine.Moudel.CodeResult.
    /// </summary>
    public class ExampleTests
    {
        [Fact]
        public void FillsAndPrintsACodeResultForAFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "ExampleTests" + Guid.NewGuid().ToString("N") + ".cs");
            // "first\n\nthird\n" is 13 bytes and reads back as three lines with one blank. That
            // content fixes the FileSize, TotalCodeLine and NullLine values asserted below.
            File.WriteAllText(path, "first\n\nthird\n");
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                Console.SetOut(output);
                Example.Program.Main(new[] { path });
                Example.Program.Main(new string[0]);
            }
            finally
            {
                Console.SetOut(console);
                File.Delete(path);
            }
            string text = output.ToString();
            Assert.Contains("FileName: " + Path.GetFileName(path), text);
            Assert.Contains("FileSize: 13 (13 B)", text);
            Assert.Contains("TotalCodeLine: 3", text);
            Assert.Contains("NullLine: 1", text);
            Assert.Contains("MD5 of first line: " + Encrypt.ToMD5("first", true), text);
            // The no-argument call ran second, so its usage line must close the captured output.
            Assert.EndsWith("usage: Example.exe <path of an existing text file>" + Environment.NewLine, text);
        }
    }
}
