/*
 * Command-line entry point that takes exactly one argument, reads it through FileIO.Read and
 * treats a null result as the cue to print usage and stop. A wrong argument count or a file that
 * cannot be read both end there. Otherwise it copies FileInfo metadata and two line counts into a
 * CodeResult and prints each field. It then hashes the first line with Encrypt.ToMD5 and prints
 * the Encrypt machine-identity readings in turn.
 */
using System;
using System.IO;
using CodeLine.Moudel;
using RenroNex.Helper;

namespace Example
{
    /// <summary>
    /// Reads one text file with FileIO, fills a CodeResult for it and prints it, then prints the
    /// MD5 of its first line and this machine's identity as Encrypt reads it.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // With one argument the file is read. Any other argument count skips the read and
            // leaves null, so both cases fall into the usage branch below.
            string[] lines = args.Length == 1 ? FileIO.Read(args[0]) : null;
            if (lines == null)
            {
                Console.WriteLine("usage: Example.exe <path of an existing text file>");
                return;
            }
            FileInfo info = new FileInfo(args[0]);
            CodeResult result = new CodeResult();
            result.FileName = info.Name;
            result.FilePath = info.DirectoryName;
            result.FileSize = info.Length;
            // The size text is the raw byte count with a B suffix and no unit scaling, so a
            // 13-byte file gives "13 B".
            result.FileSizeStr = info.Length + " B";
            result.FileCreateTime = info.CreationTime;
            result.FileEditTime = info.LastWriteTime;
            // TotalCodeLine counts every line FileIO.Read returned, blank ones included. NullLine
            // counts the lines that are empty or whitespace-only after Trim.
            result.TotalCodeLine = lines.Length;
            result.NullLine = Array.FindAll(lines, line => line.Trim() == "").Length;

            Console.WriteLine("FileName: " + result.FileName);
            Console.WriteLine("FilePath: " + result.FilePath);
            Console.WriteLine("FileSize: " + result.FileSize + " (" + result.FileSizeStr + ")");
            Console.WriteLine("FileCreateTime: " + result.FileCreateTime);
            Console.WriteLine("FileEditTime: " + result.FileEditTime);
            Console.WriteLine("TotalCodeLine: " + result.TotalCodeLine);
            Console.WriteLine("NullLine: " + result.NullLine);
            // A file with no lines hashes the empty string, because indexing lines[0] on an empty
            // array would throw.
            Console.WriteLine("MD5 of first line: " + Encrypt.ToMD5(lines.Length > 0 ? lines[0] : "", true));
            Console.WriteLine("CpuID: " + Encrypt.GetCpuID());
            Console.WriteLine("MacAddress: " + Encrypt.GetMacAddress());
            Console.WriteLine("IPAddress: " + Encrypt.GetIPAddress());
            Console.WriteLine("DiskID: " + Encrypt.GetDiskID());
            Console.WriteLine("UserName: " + Encrypt.GetUserName());
            Console.WriteLine("SystemType: " + Encrypt.GetSystemType());
            Console.WriteLine("TotalPhysicalMemory: " + Encrypt.GetTotalPhysicalMemory());
            Console.WriteLine("ComputerName: " + Encrypt.GetComputerName());
        }
    }
}
