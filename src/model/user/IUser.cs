/*
 * Describes a user's account: identity and contact details, two money amounts, login times and
 * address, linked Taobao and Paipai names with their counts, and status flags; every member is
 * read-write.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.model.user
{
    /// <summary>
    /// 用户接口
    /// </summary>
    public interface IUser
    {
        string UserId { get; set; }

        string UserName { get; set; }

        /// <summary>
        /// Typed as int rather than the UserLevel enum, so callers must convert between the two.
        /// </summary>
        int UserLevel { get; set; }

        double Money { get; set; }

        double FMoney { get; set; }
        
        string TrueName { get; set; }

        string IdCard { get; set; }
        
        string Mobile { get; set; }
        
        string Email { get; set; }
        
        DateTime AddTime { get; set; }

        DateTime LastTime { get; set; }

        string LastIP { get; set; }

        string TaobaoName { get; set; }

        string TaobaoSession { get; set; }

        int TbCount { get; set; }

        string PaipaiName { get; set; }

        int PpCount { get; set; }

        bool IsSign { get; set; }

        bool IsIXNEVEL { get; set; }
    }
}
