using System;

namespace CodeLine.Moudel.Enum
{
    /// <summary>
    /// Options for which lines to leave out when counting valid code lines.
    /// </summary>
    public enum CheckWay
    {
        /// <summary>
        /// 代码行
        ///  忽略注释
        /// </summary>
        IgnoreNote,
        /// <summary>
        /// 代码行
        /// 忽略空行
        /// </summary>
        IgnoreNull,
        /// <summary>
        /// 代码行
        /// 忽略自动生成代码
        /// </summary>
        IgnoreAutoCreat
      
    }
}
