/*
 * Reads and writes Windows registry values under a subkey of either LocalMachine or CurrentUser,
 * chosen by the instance's _hive. Each method repeats the same switch to pick that root, then
 * opens the subkey. Setters and the delete method open it writable, and the getters and listers
 * open it read-only. Each method then does one operation, closes the key, and turns any exception
 * into a false result. Setters create the subkey when it is missing; getters and listers return
 * false instead. One setter stores text as gb2312 bytes encoded to Base64, and no method here
 * decodes it, so callers reading it back with GetStringValueKey receive the Base64 text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections;
/*
---------------------------------------------------
*         | [Win32,32bit]CLocalMachine	|	[Win64,32bit]CLocalMachine
---------------------------------------------------
32bitApp  | HKLM/Software/...	            |   hklm/software/wow6432node/
64bitApp  | HKLM/Software/...   	        |	HKLM/Software/...
*/


namespace RenroNex.Helper
{
    /// <summary>
    /// 读写注册表，名称空间RenroNex.Helper
    /// </summary>
    public class Reg
    {
        /// <summary>
        /// Uses LocalMachine. With Reg(int), 1 means CurrentUser, while 0 or any other value
        /// means LocalMachine.
        /// </summary>
        public Reg()
        {
            _hive = 0;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="hive"></param>
        public Reg(int hive)
        {
            _hive = hive;
        }
        /// <summary>
        /// The hive of this instance, set by its constructor.
        /// </summary>
        private int _hive = 0;

        /// <summary>
        /// 对注册表项的键赋值，值先以gb2312编码再转为Base64字符串写入
        /// </summary>
        /// <param name="subkey">注册表项，一般为自程序名称</param>
        /// <param name="key">项的键</param>
        /// <param name="val">对应值</param>
        public bool SetStringValueKeyToEncodingBase64(string subkey, string key, string val)
        {
            RegistryKey regkey = null;
            try
            {
                RegistryKey rk = null;
                // This root-selection switch is repeated in every method. Writing under
                // LocalMachine usually needs administrator rights, and a denied open or create
                // throws into the catch, which returns false.
                switch (_hive)
                {
                    case 0:
                        rk = Registry.LocalMachine;//获取LocalMachine
                        break;
                    case 1:
                        rk = Registry.CurrentUser;//获取CurrentUser
                        break;
                    default:
                        rk = Registry.LocalMachine;//获取LocalMachine
                        break;
                }

                // The subkey is opened writable. If it does not exist, CreateSubKey below creates
                // it together with any missing intermediate keys.
                regkey = rk.OpenSubKey(subkey, true);
                if (regkey == null)
                {
                    regkey = rk.CreateSubKey(subkey);
                    if (regkey == null) { return false; }
                }

                // The value is first turned into gb2312 bytes and then into Base64. For example,
                // "ab" becomes the bytes 0x61 0x62 and is stored as "YWI=".
                byte[] bytes = Encoding.GetEncoding("gb2312").GetBytes(val);
                val = Convert.ToBase64String(bytes, 0, bytes.Length);

                // Passing a string to SetValue stores a REG_SZ value and replaces any existing
                // value with that name.
                regkey.SetValue(key, val);
                regkey.Close();
                return true;
            }
            catch { if (regkey != null) regkey.Close(); return false; }
        }

        /// <summary>
        /// 对注册表项的键赋值
        /// </summary>
        /// <param name="subkey">注册表项，一般为自程序名称</param>
        /// <param name="key">项的键</param>
        /// <param name="val">对应值</param>
        public bool SetStringValueKey(string subkey, string key, string val)
        {
            RegistryKey regkey = null;
            try
            {
                RegistryKey rk = null;
                switch (_hive)
                {
                    case 0:
                        rk = Registry.LocalMachine;//获取LocalMachine
                        break;
                    case 1:
                        rk = Registry.CurrentUser;//获取CurrentUser
                        break;
                    default:
                        rk = Registry.LocalMachine;//获取LocalMachine
                        break;
                }
                regkey = rk.OpenSubKey(subkey, true);
                if (regkey == null)
                {
                    regkey = rk.CreateSubKey(subkey);
                    if (regkey == null) { return false; }
                }
                regkey.SetValue(key, val);
                regkey.Close();
                return true;
            }
            catch { if (regkey != null) regkey.Close(); return false; }
        }

        /// <summary>
        /// 对注册表项的键赋值
        /// </summary>
        /// <param name="subkey">注册表项，一般为自程序名称</param>
        /// <param name="key">项的键</param>
        /// <param name="val">对应值</param>
        public bool SetIntValueKey(string subkey, string key, int val)
        {
            RegistryKey regkey = null;
            try
            {
                RegistryKey rk = null;
                switch (_hive)
                {
                    case 0:
                        rk = Registry.LocalMachine;//获取LocalMachine
                        break;
                    case 1:
                        rk = Registry.CurrentUser;//获取CurrentUser
                        break;
                    default:
                        rk = Registry.LocalMachine;//获取LocalMachine
                        break;
                }
                regkey = rk.OpenSubKey(subkey, true);
                if (regkey == null)
                {
                    regkey = rk.CreateSubKey(subkey);
                    if (regkey == null) { return false; }
                }
                // Passing an int to SetValue stores a REG_DWORD value.
                regkey.SetValue(key, val);
                regkey.Close();
                return true;
            }
            catch { if (regkey != null) regkey.Close(); return false; }
        }

        /// <summary>
        /// 读取子项下键对应的值
        /// </summary>
        /// <param name="subkey">注册表项，一般为自程序名称</param>
        /// <param name="key">相应项的键</param>
        /// <param name="val">返回对应值</param>
        /// <param name="def">默认值，当没有相关项时，返回该默认值</param>
        /// <returns></returns>
        public bool GetStringValueKey(string subkey, string key, ref string val, string def)
        {
            RegistryKey regkey = null;
            try
            {
                RegistryKey rk = null;
                switch (_hive)
                {
                    case 0:
                        rk = Registry.LocalMachine;//获取LocalMachine
                        break;
                    case 1:
                        rk = Registry.CurrentUser;//获取CurrentUser
                        break;
                    default:
                        rk = Registry.LocalMachine;//获取LocalMachine
                        break;
                }
                // The subkey is opened read-only, so reading works even where the caller has no
                // write access.
                regkey = rk.OpenSubKey(subkey);
                if (regkey != null)
                {
                    // A missing value and a stored empty string both read as "" and are replaced
                    // by def. A non-string value makes the cast throw, and the method returns
                    // false. A missing subkey returns false and leaves val unchanged.
                    val = (string)regkey.GetValue(key, "");
                    if (val == "") val = def;
                    regkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch { if (regkey != null) regkey.Close(); return false; }
        }

        /// <summary>
        /// 读取子项下键对应的值
        /// </summary>
        /// <param name="subkey">注册表项，一般为自程序名称</param>
        /// <param name="key">相应项的键</param>
        /// <param name="val">返回对应值</param>
        /// <param name="def">默认值，当没有相关项时，返回该默认值</param>
        /// <returns></returns>
        public bool GetIntValueKey(string subkey, string key, ref int val, int def)
        {
            RegistryKey regkey = null;
            try
            {
                RegistryKey rk = null;
                switch (_hive)
                {
                    case 0:
                        rk = Registry.LocalMachine;//获取LocalMachine
                        break;
                    case 1:
                        rk = Registry.CurrentUser;//获取CurrentUser
                        break;
                    default:
                        rk = Registry.LocalMachine;//获取LocalMachine
                        break;
                }
                regkey = rk.OpenSubKey(subkey);
                if (regkey != null)
                {
                    // A missing value falls back to -1 and then to def, so a stored -1 also reads
                    // as def. A value that is not a DWORD fails the cast, and the method returns
                    // false.
                    val = (int)regkey.GetValue(key, -1);
                    if (val == -1) val = def;
                    regkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch { if (regkey != null) regkey.Close(); return false; }
        }

        /// <summary>
        /// 读取注册表指定项下所有的值名
        /// </summary>
        /// <param name="subkey"></param>
        /// <param name="valList"></param>
        /// <returns></returns>
        public bool GetSubKeyValueNames(string subkey, ref ArrayList valList)
        {
            try
            {
                RegistryKey rk = null;
                switch (_hive)
                {
                    case 0:
                        rk = Registry.LocalMachine;//获取LocalMachine
                        break;
                    case 1:
                        rk = Registry.CurrentUser;//获取CurrentUser
                        break;
                    default:
                        rk = Registry.LocalMachine;//获取LocalMachine
                        break;
                }
                RegistryKey regkey = rk.OpenSubKey(subkey);
                if (regkey != null)
                {
                    // If the subkey has a default value, it appears as the empty name. Names are
                    // appended to the caller's list rather than replacing its contents, so reusing
                    // a list accumulates entries. A null valList throws, and the method returns
                    // false.
                    string[] names = regkey.GetValueNames();
                    for (int i = 0; i < names.Length; i++)
                    {
                        valList.Add(names[i]);
                    }
                    regkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch { return false; }
        }

        /// <summary>
        /// 读取注册表指定项下所有子项(子项名)
        /// </summary>
        /// <param name="subkey"></param>
        /// <param name="valList"></param>
        /// <returns></returns>
        public bool GetSubKeyNames(string subkey, ref ArrayList valList)
        {
            try
            {
                RegistryKey rk = null;
                switch (_hive)
                {
                    case 0:
                        rk = Registry.LocalMachine;//获取LocalMachine
                        break;
                    case 1:
                        rk = Registry.CurrentUser;//获取CurrentUser
                        break;
                    default:
                        rk = Registry.LocalMachine;//获取LocalMachine
                        break;
                }
                RegistryKey regkey = rk.OpenSubKey(subkey);
                if (regkey != null)
                {
                    // Only the names of direct child keys are returned, not deeper descendants.
                    string[] names = regkey.GetSubKeyNames();
                    for (int i = 0; i < names.Length; i++)
                    {
                        valList.Add(names[i]);
                    }
                    regkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch { return false; }
        }

        /// <summary>
        /// 删除项值
        /// </summary>
        /// <param name="subkey">注册表项，一般为自程序名称</param>
        /// <param name="key">项的键</param>
        public bool DelValueKey(string subkey, string key)
        {
            RegistryKey regkey = null;
            try
            {
                RegistryKey rk = null;
                switch (_hive)
                {
                    case 0:
                        rk = Registry.LocalMachine;//获取LocalMachine
                        break;
                    case 1:
                        rk = Registry.CurrentUser;//获取CurrentUser
                        break;
                    default:
                        rk = Registry.LocalMachine;//获取LocalMachine
                        break;
                }
                // The subkey must be opened writable for DeleteValue to be allowed.
                regkey = rk.OpenSubKey(subkey, true);
                if (regkey != null)
                {
                    // DeleteValue throws when the value does not exist, so a missing value returns
                    // false, the same as a missing subkey.
                    regkey.DeleteValue(key);
                    regkey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch { if (regkey != null) regkey.Close(); return false; }
        }
    }
}
