/*
 * Each level is its own bit, so levels combine, e.g. TAOBAO | SIGN = 0x20 | 0x80 = 0xA0; no member
 * is zero.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.model.user
{
    /// <summary>
    /// 用户等级枚举
    /// </summary>
    [Flags]
    public enum UserLevel
    {
        NORMAL = 0x1,
        LOGON = 0x2,
        TRIAL = 0x4,
        SALE = 0x8,
        SUPPLY = 0x10,
        TAOBAO = 0x20,
        PAIPAI = 0x40,
        SIGN = 0x80,
        IXNEVEL = 0x100
    }
}
