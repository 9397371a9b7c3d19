using System;

namespace RenroNex.Helper
{
    /// <summary>
    /// 返回页索引数列，以便分页时确定哪些ID要查询
    /// </summary>
    /// <param name="pageIndex">Page index</param>
    /// <param name="pageSize">Page size</param>
    /// <param name="indexFrom">Index from</param>
    /// <param name="indexTo">Index to</param>
    public class Pager
    {
        /// <summary>
        /// Converts a page number and page size into the inclusive 1-based row range for that page.
        /// </summary>
        public static void Page2Index(int pageIndex, int pageSize, out int indexFrom, out int indexTo)
        {
            indexFrom = indexTo = 1;
            // A zero or negative page index or size is treated as 1, so the range always holds at
            // least one row.
            pageIndex = (pageIndex > 0 ? pageIndex : 1);
            pageSize = (pageSize > 0 ? pageSize : 1);
            // Page 3 with size 10 gives indexFrom 21 and indexTo 30.
            indexFrom = pageSize * (pageIndex - 1) + 1;  // 1,11,21...
            indexTo = indexFrom + pageSize - 1;
        }
    }
}
