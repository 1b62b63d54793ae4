/*
 * Declares the USER business block at UserLevel.NORMAL, with no members of its own beyond those of
 * BusinessBlock.
 */
using cn.fennonex.desktop.fenxiao.service.protocol.request.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    [BusinessBlockAttribute(Name="USER", UserLevel=UserLevel.NORMAL,Description="用户业务块")]
    public class UserBlock : BusinessBlock
    {
    }
}
