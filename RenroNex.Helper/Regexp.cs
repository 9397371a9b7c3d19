using System.Text.RegularExpressions;

namespace RenroNex.Helper
{
    /// <summary>
    /// 正则表达式操作类,名称空间RenroNex.Helper
    /// </summary>
    public static class Regexp
    {
        /// <summary>
        /// 匹配您的QQ邮箱地址
        /// </summary>
        /// <param name="qq"></param>
        /// <returns></returns>
        public static bool IsQQ(string qq)
        {
            // Requires the whole string to be a local part followed by @qq.com. A null input
            // throws ArgumentNullException.
            return Regex.IsMatch(qq, @"^[A-Za-z0-9_-]+@qq\.com$");
        }

        /// <summary>
        /// 匹配您的邮箱地址
        /// </summary>
        /// <param name="email"></param>
        /// <returns></returns>
        public static bool IsEmail(string email)
        {
            // Leading and trailing whitespace is accepted, and the last label must be 2 to 10 word
            // characters.
            return Regex.IsMatch(email, @"^\s*([A-Za-z0-9_-]+(\.\w+)*@([\w-]+\.)+\w{2,10})\s*$");
        }

        /// <summary>
        /// 匹配您的手机号码
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        public static bool IsMobile(string mobile)
        {
            return Regex.IsMatch(mobile, @"^[1][35]\d{9}$");
        }

        /// <summary>
        /// 验证身份证号码 15/18位身份证号
        /// </summary>
        /// <param name="idcard"></param>
        /// <returns></returns>
        public static bool IsIDcard(string idcard)
        {
            // Accepts 18 characters (17 digits plus a digit, x or X) or exactly 15 digits.
            return Regex.IsMatch(idcard, @"(^\d{17}(?:\d|x|X)$)|(^\d{15}$)");
        }

        /// <summary>
        /// 从url中匹配域名:hell.baidu.com
        /// </summary>
        /// <param name="url">网址</param>
        /// <returns></returns>
        public static string GetDomain(string url)
        {
            if (string.IsNullOrEmpty(url)) return null;
            string rs = null;
            MatchCollection mc = Regex.Matches(url, @"(?<=https?://)[\w\.]+[^/]");
            for (int i = 0; i < mc.Count && i < 1; i++)
                rs = mc[0].ToString();
            return rs;
        }
    }
}
