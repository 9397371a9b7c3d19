// Stand-in for WMI off Windows: the part of System.Management that RenroNex.Helper.Encrypt calls,
// answering its four WMI classes from this machine (/proc, /sys and the network interfaces), read
// at each call. On Windows the library references the framework's System.Management instead.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// This stub answers an unknown class name with an empty collection, whereas WMI reports an
        /// invalid class with a ManagementException.
        /// </summary>
        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> instances = new List<ManagementObject>();
            switch (path)
            {
                case "Win32_Processor":
                    instances.Add(new ManagementObject("ProcessorId", ProcessorId()));
                    break;
                case "Win32_NetworkAdapterConfiguration":
                    foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        string[] addresses = adapter.GetIPProperties().UnicastAddresses
                            .OrderBy(a => a.Address.AddressFamily != AddressFamily.InterNetwork)
                            .Select(a => a.Address.ToString()).ToArray();
                        bool enabled = adapter.OperationalStatus == OperationalStatus.Up
                            && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && addresses.Length > 0;
                        string mac = string.Join(":", adapter.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
                        // An adapter with no address gets an empty IpAddress array in this stub,
                        // whereas WMI gives null for IpAddress when IPEnabled is false.
                        instances.Add(new ManagementObject("IPEnabled", enabled, "MacAddress", mac, "IpAddress", addresses));
                    }
                    break;
                case "Win32_DiskDrive":
                    foreach (string disk in Directory.GetDirectories("/sys/block").OrderBy(d => d, StringComparer.Ordinal))
                    {
                        string device = Path.Combine(disk, "device");
                        if (!Directory.Exists(device)) continue;
                        string modelFile = Path.Combine(device, "model");
                        string model = File.Exists(modelFile)
                            ? File.ReadAllText(modelFile).Trim()
                            : File.ReadAllText(Path.Combine(device, "vendor")).Trim() + " " + File.ReadAllText(Path.Combine(device, "device")).Trim();
                        instances.Add(new ManagementObject("Model", model));
                    }
                    break;
                case "Win32_ComputerSystem":
                    string memTotal = File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
                    ulong bytes = ulong.Parse(memTotal.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)[1]) * 1024;
                    instances.Add(new ManagementObject("UserName", Environment.UserName,
                        "SystemType", RuntimeInformation.OSArchitecture.ToString().ToLowerInvariant() + "-based PC",
                        "TotalPhysicalMemory", bytes));
                    break;
            }
            return new ManagementObjectCollection(instances);
        }

        /// <summary>
        /// The identifying fields of the first processor in /proc/cpuinfo, each as hex: numbers by
        /// value, text (x86's vendor_id) by its bytes.
        /// </summary>
        private static string ProcessorId()
        {
            string[] names = { "vendor_id", "cpu family", "model", "stepping", "CPU implementer", "CPU variant", "CPU part", "CPU revision" };
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
            {
                if (line.Trim() == "" && fields.Count > 0) break;
                int colon = line.IndexOf(':');
                if (colon > 0) fields[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            StringBuilder id = new StringBuilder();
            foreach (string name in names.Where(fields.ContainsKey))
            {
                string value = fields[name];
                long number;
                if (value.StartsWith("0x") ? long.TryParse(value.Substring(2), NumberStyles.HexNumber, null, out number) : long.TryParse(value, out number))
                    id.Append(number.ToString("X"));
                else
                    foreach (byte b in Encoding.ASCII.GetBytes(value)) id.Append(b.ToString("X2"));
            }
            return id.ToString();
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> instances;

        internal ManagementObjectCollection(List<ManagementObject> instances)
        {
            this.instances = instances;
        }

        public IEnumerator GetEnumerator()
        {
            return instances.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly PropertyDataCollection properties = new PropertyDataCollection();

        /// <summary>
        /// Takes the instance's properties as name, value, name, value ...
        /// </summary>
        internal ManagementObject(params object[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                properties.Add((string)nameValues[i], nameValues[i + 1]);
            }
        }

        public object this[string propertyName]
        {
            // In this stub an unknown property name throws KeyNotFoundException from the
            // dictionary, whereas WMI throws a ManagementException.
            get { return properties[propertyName].Value; }
        }

        public PropertyDataCollection Properties
        {
            get { return properties; }
        }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        internal void Add(string propertyName, object value)
        {
            properties[propertyName] = new PropertyData(value);
        }

        public PropertyData this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }

    public class PropertyData
    {
        private readonly object value;

        internal PropertyData(object value)
        {
            this.value = value;
        }

        public object Value
        {
            get { return value; }
        }
    }
}
