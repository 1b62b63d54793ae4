namespace cn.fennonex.desktop.fenxiao.service.model.activecode
{
    /// <summary>
    /// 激活码状态枚举
    /// </summary>
    public enum ActiveCodeStatus
    {
        /// <summary>
        /// Each attribute repeats the enum value and carries the display text for that status.
        /// </summary>
        [ActiveCodeStatus(-1, "未知状态")]
        UNKNOWN = -1,

        [ActiveCodeStatus(0, "激活码未被使用")]
        FRESH = 0,

        [ActiveCodeStatus(1, "激活码已经使用")]
        USED = 1
    }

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
