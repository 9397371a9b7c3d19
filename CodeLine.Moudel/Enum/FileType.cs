/*
 * File kinds numbered by declaration order, from sln as 0 to other as 6.
 */
using System;

namespace CodeLine.Moudel.Enum
{
    public enum FileType
    {
        sln,
        cs,
        js,
        aspx,
        html,
        txt,
        other
    }
}
