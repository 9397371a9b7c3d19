/*
 * String helpers: truncation limited by bytes, truncation by index and length, conversion of a
 * string array to an int array, and an integer check. The byte-limited CutStr counts bytes with
 * the Shift_JIS encoding, where ASCII takes one byte and most other characters two. It cuts only
 * between characters, so it never splits a character. Encrypt.ToMD5 uses the three-argument CutStr
 * to take the middle of a hex digest.
 */
using System;
using System.Text;
using System.Web;

namespace RenroNex.Helper
{
    public class Str
    {
        /// <summary>
        /// 按字节截取字符串（不超过总字节数）
        /// </summary>
        /// <param name="sInString">字符串</param>
        /// <param name="iCutLength">最大字节数</param>
        public static string CutStr(string sInString, int iCutLength)
        {
            if (sInString == null || sInString.Length == 0 || iCutLength <= 0)
            {
                return "";
            }
            // This is the total Shift_JIS byte count; for example, "日本a" counts 2 + 2 + 1 = 5
            // bytes.
            int ilength = Encoding.GetEncoding("Shift_JIS").GetByteCount(sInString);
            if (ilength > iCutLength)
            {
                int ilen = 0;
                for (int i = 0; i < sInString.Length; i++)
                {
                    int iStrLen = Encoding.GetEncoding("Shift_JIS").GetByteCount(new char[] { sInString[i] });
                    ilen += iStrLen;
                    // If the running count lands exactly on the limit, character i is kept. If it
                    // overshoots, character i would straddle the limit and is dropped. With a
                    // limit of 3 on "日本a", 日 reaches 2 and 本 reaches 4, which is over 3, so the
                    // result is "日".
                    if (ilen == iCutLength)
                    {
                        sInString = sInString.Substring(0, i + 1);
                        break;
                    }
                    else if (ilen > iCutLength)
                    {
                        sInString = sInString.Substring(0, i);
                        break;
                    }
                }
            }
            return sInString;
        }

        /// <summary>
        /// 分解一个字符串从索引beginInt开始,按字截取iCutLength个字符
        /// </summary>
        /// <param name="iCutLength"></param>
        public static string CutStr(string sInString, int beginInt, int iCutLength)
        {
            try
            {
                if (sInString != null)
                {
                    // From index 0, a string no longer than iCutLength is returned whole.
                    if (beginInt == 0 && sInString.Length <= iCutLength)
                        return sInString;
                    // The length is clamped to what remains after beginInt; for example, "abcdef"
                    // from index 4 with length 5 gives "ef". A beginInt at or past the end gives
                    // "", and a negative beginInt throws on the array index, which returns null.
                    if ((sInString.Length - beginInt) < iCutLength)
                        iCutLength = sInString.Length - beginInt;
                    char[] cs = sInString.ToCharArray();
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < iCutLength; i++)
                    {
                        sb.Append(cs[beginInt]); beginInt++;
                    }
                    return sb.ToString();
                }
                else return null;
            }
            catch (Exception) { return null; }
            finally { }
        }

        /// <summary>
        /// 将字符串数列转换为整型数列
        /// </summary>
        /// <param name="strArr"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static int[] StrArr2IntArr(string[] strArr, out bool result)
        {
            result = false;
            if (strArr == null || strArr.Length < 1) return null;
            int[] rs = new int[strArr.Length];
            try
            {
                for (int i = 0; i < strArr.Length; i++)
                {
                    // Convert.ToInt32 turns a null element into 0 but throws on text like "1.5" or
                    // "abc". Any throw discards the whole array, returning null with result false.
                    rs[i] = Convert.ToInt32(strArr[i]);
                }
                result = true;
                return rs;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 判断一个字符串是否整数
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsInt(string str)
        {
            if (string.IsNullOrEmpty(str)) return false;

            int result = 0;
            // TryParse rejects decimals and values outside the int range, so "3.0" and
            // "2147483648" both return false here.
            if (!Int32.TryParse(str, out result)) return false;
            if (Convert.ToDouble(result) != Convert.ToDouble(str)) return false;
            return true;
        }
    }
}
