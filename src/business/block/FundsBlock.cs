using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    /// <summary>
    /// 资金业务块
    /// </summary>
    /// <history>
    /// 09-02-07 创建
    /// </history>
    [BusinessBlock (Name="FUNDS" ,UserLevel=UserLevel.LOGON,Description="资金业务块" )]
    public class FundsBlock:BusinessBlock
    {
    }
}
