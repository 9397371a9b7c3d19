/*
 * Static integer helpers: a primality test by trial division over odd divisors, a compositeness
 * test built on it, and minimum and maximum of an int array. The array helpers report the value
 * through an out parameter and return a flag saying whether the array held anything.
 */
using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;

namespace RenroNex.Helper
{
    public static class Int
    {
        /// <summary>
        /// 判断一个数是否素数
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static bool IsPrimzahlen(int num)
        {
            bool flag = true;
            if (num < 2) return false;
            // Even numbers above 2 are rejected here, so the loop tries only odd divisors from 3
            // up to num - 1. The number 2 skips the loop, and flag stays true.
            if (num > 2 && num % 2 == 0) return false;
            for (int i = 3; i < num; i += 2)
                if (num % i == 0) { flag = false; break; }
            return flag;
        }

        /// <summary>
        /// 判断一个数是否合数
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static bool IsComposite(int num)
        {
            // Values below 4 are never composite. From 4 upward, a number is composite exactly
            // when it is not prime; for example, 9 fails the prime test at divisor 3.
            if (num < 4) return false;
            return !IsPrimzahlen(num);
        }

        /// <summary>
        /// 求一个整型数组的最小值
        /// </summary>
        /// <param name="arr"></param>
        /// <param name="min"></param>
        /// <returns></returns>
        public static bool GetMin(int[] arr, out int min)
        {
            min = 0;
            // Null or empty input returns false with the out value set to 0, so callers must check
            // the flag before using that value.
            if (arr == null || arr.Length == 0) return false;
            min = arr[0];
            for (int i = 1; i < arr.Length; i++)
            {
                if (min > arr[i]) min = arr[i];
            }
            return true;
        }
        /// <summary>
        /// 求一个整型数组的最大值
        /// </summary>
        /// <param name="arr"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static bool GetMax(int[] arr, out int max)
        {
            max = 0;
            if (arr == null || arr.Length == 0) return false;
            max = arr[0];
            for (int i = 1; i < arr.Length; i++)
            {
                if (max < arr[i]) max = arr[i];
            }
            return true;
        }
    }
}
