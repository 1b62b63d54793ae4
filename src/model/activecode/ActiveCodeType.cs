/*
 * Lists the activation code kinds; each member's attribute repeats its value and gives its display
 * name.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.activecode
{
    /// <summary>
    /// 激活码类型枚举
    /// </summary>
    public enum ActiveCodeType
    {
        [ActiveCodeType(0, "类型未知")]
        UNKNOWN = 0,

        [ActiveCodeType(1, "分销商激活码")]
        SALE = 1,

        [ActiveCodeType(2, "供应商激活码")]
        SUPPLIY = 2
    }
}
