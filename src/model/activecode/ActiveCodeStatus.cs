/*
 * Lists activation code states; each attribute repeats the member's value and adds its display
 * text.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.activecode
{
    /// <summary>
    /// 激活码状态枚举
    /// </summary>
    public enum ActiveCodeStatus
    {
        [ActiveCodeStatus(-1, "未知状态")]
        UNKNOWN = -1,

        [ActiveCodeStatus(0, "激活码未被使用")]
        FRESH = 0,

        [ActiveCodeStatus(1, "激活码已经使用")]
        USED = 1
    }
}
