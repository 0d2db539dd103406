namespace WaCai
{
    /// <summary>
    /// 账户查询选项，按名称发送
    /// </summary>
    public enum AccountOption
    {
        /// <summary>
        /// 全部账户
        /// </summary>
        全部,
    }
}
