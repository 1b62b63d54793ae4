/*
 * Lists fund record types 1 to 6 with no zero member, so default(FundListType) names none of them;
 * each attribute repeats the value and adds a display text.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.fund
{
    /// <summary>
    /// 资金记录类型枚举
    /// </summary>
    public enum FundListType
    {
        [FundListType(1, "平台储值")]
        DEPOSIT = 1,

        [FundListType(2, "余额提现")]
        WITHDRAW = 2,

        [FundListType(3, "采购激活码")]
        ACTIVE_CODE = 3,

        [FundListType(4, "商品下单")]
        ORDER = 4,

        [FundListType(5, "收到货款")]
        PAYMENT = 5,

        [FundListType(6, "系统调帐")]
        SYSTEM = 6
    }

}
