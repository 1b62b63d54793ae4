using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    /// <summary>
    /// 交易业务块
    /// </summary>
    /// <history>
    ///  09-02-13 创建
    /// </history>
    [BusinessBlock(Name = "TRADE", UserLevel = UserLevel.NORMAL, Description = "交易业务块")]
    public class TradeBlock : BusinessBlock
    {
    }
}
