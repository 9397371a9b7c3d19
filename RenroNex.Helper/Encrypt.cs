/*
 * Gathers machine details through WMI queries on processor, network adapter, disk drive and
 * computer-system classes, and offers MD5 and Base64 string helpers. Each WMI getter asks one
 * Win32 class for its instances, copies one property into a string, and returns null if anything
 * throws. With several instances, some getters keep the last one, while the adapter getters stop
 * at the first IP-enabled adapter. The text helpers convert strings to bytes with
 * Encoding.Default, the system ANSI code page, so their results depend on the machine's locale.
 * ToQQEncryption feeds ToMD5 into ToBase64, and NBase64 and NBase64ToStr apply Base64 encoding or
 * decoding a given number of times.
 */
using System;
using System.Management;
using System.Security.Cryptography;
using System.Text;


namespace RenroNex.Helper
{
    /// <summary>
    /// 加密解密
    /// </summary>
    public class Encrypt
    {
        /// <summary>   
        /// 获取cpu序列号   
        /// </summary>   
        public static string GetCpuID()
        {
            try
            {
                string cpuInfo = "";     //cpu序列号   
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Each instance overwrites cpuInfo, so with several processors the last one's
                    // ProcessorId is returned. A null property value makes ToString throw, and the
                    // catch returns null.
                    cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                }
                moc = null;
                mc = null;
                return cpuInfo;
            }
            catch
            {
                return null;
            }
            finally
            {
            }
        }

        /// <summary>   
        /// 网卡MAC地址 
        /// </summary>  
        public static string GetMacAddress()
        {
            try
            {
                //获取网卡硬件地址
                string mac = "";
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Adapters without IP enabled are skipped, and the first enabled adapter ends
                    // the loop. If no adapter is enabled, the empty string is returned.
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        mac = mo["MacAddress"].ToString();
                        break;
                    }
                }
                moc = null;
                mc = null;
                return mac;
            }
            catch
            {
                return null;
            }
            finally
            {
            }
        }

        /// <summary>   
        /// 获取IP地址   
        /// </summary>   
        public static string GetIPAddress()
        {
            try
            {
                string st = "";
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        Array ar;
                        // IpAddress is an array that can list several addresses. Only element 0 is
                        // taken, so any further address on the same adapter is ignored.
                        ar = (Array)(mo.Properties["IpAddress"].Value);
                        st = ar.GetValue(0).ToString();
                        break;
                    }
                }
                moc = null;
                mc = null;
                return st;
            }
            catch
            {
                return null;
            }
            finally
            {
            }
        }
        /// <summary>   
        /// 硬盘ID 
        /// </summary>  
        public static string GetDiskID()
        {
            try
            {
                //获取硬盘ID
                string HDid = "";
                ManagementClass mc = new ManagementClass("Win32_DiskDrive");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // This reads the drive's Model property. With several drives, the last one
                    // enumerated is returned.
                    HDid = (string)mo.Properties["Model"].Value;
                }
                moc = null;
                mc = null;
                return HDid;
            }
            catch
            {
                return null;
            }
            finally
            {
            }
        }

        /// <summary>   
        /// 用户名
        /// </summary>   
        public static string GetUserName()
        {
            try
            {
                string st = "";
                ManagementClass mc = new ManagementClass("Win32_ComputerSystem");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // A null UserName makes ToString throw, so the method returns null in that
                    // case.
                    st = mo["UserName"].ToString();
                }
                moc = null;
                mc = null;
                return st;
            }
            catch
            {
                return null;
            }
            finally
            {
            }
        }

        /// <summary>   
        /// 系统 
        /// </summary>   
        public static string GetSystemType()
        {
            try
            {
                string st = "";
                ManagementClass mc = new ManagementClass("Win32_ComputerSystem");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    st = mo["SystemType"].ToString();
                }
                moc = null;
                mc = null;
                return st;
            }
            catch
            {
                return null;
            }
            finally
            {
            }

        }

        /// <summary>   
        /// 物理内存
        /// </summary>
        public static string GetTotalPhysicalMemory()
        {
            try
            {
                string st = "";
                ManagementClass mc = new ManagementClass("Win32_ComputerSystem");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // TotalPhysicalMemory is returned as the decimal text of a byte count, for
                    // example "8589934592" for 8 GiB.
                    st = mo["TotalPhysicalMemory"].ToString();
                }
                moc = null;
                mc = null;
                return st;
            }
            catch
            {
                return null;
            }
            finally
            {
            }
        }

        /// <summary>   
        /// 计算机名
        /// </summary>
        public static string GetComputerName()
        {
            try
            {
                // Reads the COMPUTERNAME environment variable. Environment variable names are
                // case-insensitive on Windows, and null comes back if the variable is unset.
                return System.Environment.GetEnvironmentVariable("ComputerName");
            }
            catch
            {
                return null;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 32位MD5加密 
        /// </summary>
        /// <param name="str"></param>
        /// <param name="myMark">myMark为true返回结果本身，myMark为false返回中间16位结果</param>
        /// <returns></returns>
        public static string ToMD5(string str, bool myMark)
        {
            string pwd = null;
            string hash = null;
            pwd = str.Trim();
            // The bytes hashed come from str as given, in the system ANSI encoding. A null str has
            // already thrown at the Trim call above.
            byte[] data = System.Text.Encoding.Default.GetBytes(str);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] result = md5.ComputeHash(data);
            // BitConverter gives text like "9E-10-7D". Removing the dashes leaves 32 uppercase hex
            // digits for the 16-byte digest.
            hash = BitConverter.ToString(result).Replace("-", "");
            if (!myMark)
            {
                // With myMark false, Str.CutStr(hash, 8, 16) keeps characters 8 through 23, which
                // are the middle 16 of the 32 hex digits.
                hash = Str.CutStr(hash, 8, 16);
            }
            return hash;
        }

        /// <summary>
        /// Base64加密 
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToBase64(string str)
        {
            string pwd = null;
            // A null input becomes the empty string, so ToBase64(null) returns "". Any other input
            // is trimmed before encoding.
            pwd = str != null ? str.Trim() : "";
            return Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(pwd));
        }
        /// <summary>
        /// MD5+Base64加密 
        /// </summary>
        /// <param name="str">明文</param>
        /// <returns>密文</returns>
        public static string ToQQEncryption(string str)
        {
            string pwd = null;
            string md5 = null;
            pwd = str.Trim();
            // The 32-character hex digest is itself Base64-encoded. Its 32 ASCII bytes make 11
            // three-byte groups, so the output is always 44 characters long.
            md5 = ToMD5(pwd, true);
            return ToBase64(md5);
        }
        /// <summary>
        /// Reiteratively Base64
        /// </summary>
        /// <param name="str"></param>
        /// <param name="count">重复次数</param>
        /// <returns></returns>
        public static string NBase64(string str, int count)
        {
            string pwd = str.Trim();
            for (int i = 0; i < count; i++)
            {
                // Each pass encodes the previous output, and ToBase64 trims it first. A count of 0
                // or less returns str unchanged, and each pass makes the text about a third
                // longer.
                str = ToBase64(str);
            }
            return str;
        }
        /// <summary>
        /// Base64解密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Base64ToStr(string str)
        {
            string decodestr = "";
            // FromBase64String throws FormatException on text that is not valid Base64, and
            // nothing in this method catches it.
            byte[] barray = Convert.FromBase64String(str);
            decodestr = Encoding.Default.GetString(barray);
            return decodestr;
        }
        public static string NBase64ToStr(string str, int count)
        {
            string pwd = str.Trim();
            for (int i = 0; i < count; i++)
            {
                // Decoding count times reverses NBase64 run with the same count. A larger count
                // can reach text that is not Base64 and throw.
                str = Base64ToStr(str);
            }
            return str;
        }
    }
}
