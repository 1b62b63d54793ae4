namespace cn.fennonex.desktop.fenxiao.service.protocol.response
{
    /// <summary>
    /// 响应列表字段中的条目，InitFields 按其字段属性进行解码
    /// </summary>
    public interface IMireVoResponseListFieldItem
    {
    }
}
