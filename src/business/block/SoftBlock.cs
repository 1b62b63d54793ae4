using cn.fennonex.desktop.fenxiao.service;
using cn.fennonex.desktop.fenxiao.service.business;
using cn.fennonex.desktop.fenxiao.service.model.fund;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.request.funds;
using cn.fennonex.desktop.fenxiao.service.protocol.response.funds;

namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    /// <summary>
    /// 软件业务块
    /// </summary>
    [BusinessBlock(Name = "SOFT", UserLevel = UserLevel.LOGON, Description = "软件业务块")]
    public class SoftBlock : BusinessBlock
    {
    }
}
