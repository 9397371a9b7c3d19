/*
 * Compares each Encrypt machine-identity reading with the same fact read directly from /proc,
 * /sys, the network interfaces and the runtime, so it needs those Linux files to exist.
 * ComputerName is tested separately through its environment variable. That variable is restored in
 * a finally block because the process environment is shared by all tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using RenroNex.Helper;
using Xunit;

namespace RenroNex.Tests
{
    /// <summary>
    /// Off Windows these read the machine through the WMI stand-in in stubs/System.Management.
    /// </summary>
    public class MachineIdentityTests
    {
        [Fact]
        public void ReadsThisMachinesIdentity()
        {
            // Only the first processor block is read, because TakeWhile stops at the first blank
            // line.
            Dictionary<string, string> cpu = File.ReadLines("/proc/cpuinfo").TakeWhile(l => l.Trim() != "")
                .Where(l => l.Contains(":")).ToDictionary(l => l.Split(':')[0].Trim(), l => l.Split(':')[1].Trim());
            // On x86 the expected id is vendor_id's characters as two-digit hex, followed by
            // family, model and stepping as plain hex; a model of 158, for example, adds "9E".
            // Without vendor_id, the four ARM CPU fields are joined as hex, and a field is parsed
            // as hex when it starts with 0x.
            string cpuId = cpu.ContainsKey("vendor_id")
                ? string.Concat(cpu["vendor_id"].Select(c => ((int)c).ToString("X2"))) + string.Concat(new[] { "cpu family", "model", "stepping" }.Select(f => int.Parse(cpu[f]).ToString("X")))
                : string.Concat(new[] { "CPU implementer", "CPU variant", "CPU part", "CPU revision" }.Select(f => Convert.ToInt32(cpu[f], cpu[f].StartsWith("0x") ? 16 : 10).ToString("X")));
            Assert.Equal(cpuId, Encrypt.GetCpuID());

            string mac = Encrypt.GetMacAddress();
            // The MAC must be six colon-separated uppercase hex pairs. The adapter carrying that
            // MAC must also be up and not loopback, and it must hold the reported IP address.
            Assert.Matches("^([0-9A-F]{2}:){5}[0-9A-F]{2}$", mac);
            NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces()
                .First(n => string.Join(":", n.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))) == mac);
            Assert.Equal(OperationalStatus.Up, adapter.OperationalStatus);
            Assert.NotEqual(NetworkInterfaceType.Loopback, adapter.NetworkInterfaceType);
            Assert.Contains(Encrypt.GetIPAddress(), adapter.GetIPProperties().UnicastAddresses.Select(a => a.Address.ToString()));

            string disk = Encrypt.GetDiskID();
            Assert.False(string.IsNullOrEmpty(disk));
            // The first space-separated word of the disk id must equal the trimmed text of some
            // disk's model or vendor file.
            Assert.Contains(disk.Split(' ')[0],
                Directory.GetDirectories("/sys/block").Where(d => Directory.Exists(Path.Combine(d, "device")))
                    .SelectMany(d => new[] { "model", "vendor" }.Select(f => Path.Combine(d, "device", f)))
                    .Where(File.Exists).Select(f => File.ReadAllText(f).Trim()));

            Assert.Equal(Environment.UserName, Encrypt.GetUserName());
            Assert.Equal(RuntimeInformation.OSArchitecture.ToString().ToLowerInvariant() + "-based PC", Encrypt.GetSystemType());
            string memTotal = File.ReadLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
            // The expected memory is MemTotal's kB figure times 1024, compared as a decimal
            // string; for example, "MemTotal: 8000000 kB" gives "8192000000".
            Assert.Equal((ulong.Parse(memTotal.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)[1]) * 1024).ToString(), Encrypt.GetTotalPhysicalMemory());
        }

        [Fact]
        public void ComputerNameComesFromTheEnvironment()
        {
            string before = Environment.GetEnvironmentVariable("ComputerName");
            try
            {
                Environment.SetEnvironmentVariable("ComputerName", "box");
                Assert.Equal("box", Encrypt.GetComputerName());
                Environment.SetEnvironmentVariable("ComputerName", null);
                // Clearing the variable makes GetComputerName return null.
                Assert.Null(Encrypt.GetComputerName());
            }
            finally
            {
                Environment.SetEnvironmentVariable("ComputerName", before);
            }
        }
    }
}
