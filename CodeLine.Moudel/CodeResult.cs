/*
 * Holds one file's line-count result as plain get/set properties backed by private fields: size,
 * name, path, timestamps, line totals and an index. No member computes or checks anything, so each
 * value is whatever the caller last assigned. Unset members keep their defaults: null strings,
 * zero counts and DateTime.MinValue times.
 */
using System;

namespace CodeLine.Moudel
{
    public class CodeResult
    {

        private long _FileSize;
        /// <summary>
        /// 文件大小
        /// </summary>
        public long FileSize
        {
            get { return _FileSize; }
            set { _FileSize = value; }
        }

        /// <summary>
        /// This is kept apart from FileSize. Assigning either one leaves the other unchanged, so
        /// the caller must set both to keep them in step.
        /// </summary>
        private string _FileSizeStr;
        /// <summary>
        /// 文件大小
        /// </summary>
        public string FileSizeStr
        {
            get { return _FileSizeStr; }
            set { _FileSizeStr = value; }
        }

        private string _FileName;
        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        private string _FilePath;
        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath
        {
            get { return _FilePath; }
            set { _FilePath = value; }
        }

        private DateTime _FileCreateTime;
        /// <summary>
        /// 文件创建时间
        /// </summary>
        public DateTime FileCreateTime
        {
            get { return _FileCreateTime; }
            set { _FileCreateTime = value; }
        }

        private DateTime _FileEditTime;
        /// <summary>
        /// 文件修改时间
        /// </summary>
        public DateTime FileEditTime
        {
            get { return _FileEditTime; }
            set { _FileEditTime = value; }
        }

        /// <summary>
        /// Nothing here ties TotalCodeLine to ValidCodeLine, NoteLine and NullLine. The setters
        /// accept any int, including negatives, and no sum is enforced.
        /// </summary>
        private int _TotalCodeLine;
        /// <summary>
        /// 总行数
        /// </summary>
        public int TotalCodeLine
        {
            get { return _TotalCodeLine; }
            set { _TotalCodeLine = value; }
        }

        private int _ValidCodeLine;
        /// <summary>
        /// 有效代码行数
        /// </summary>
        public int ValidCodeLine
        {
            get { return _ValidCodeLine; }
            set { _ValidCodeLine = value; }
        }

        private int _NoteLine;
        /// <summary>
        /// 注释行
        /// </summary>
        public int NoteLine
        {
            get { return _NoteLine; }
            set { _NoteLine = value; }
        }

        private int _NullLine;
        /// <summary>
        /// 空行
        /// </summary>
        public int NullLine
        {
            get { return _NullLine; }
            set { _NullLine = value; }
        }
        /// <summary>
        /// A plain int with no rule attached here; it stays 0 until assigned.
        /// </summary>
        private int _Index;

        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        
    }
}
