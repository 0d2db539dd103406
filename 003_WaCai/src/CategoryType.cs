namespace WaCai
{
    /// <summary>
    /// 分类类型，按数值发送
    /// </summary>
    public enum CategoryType
    {
        /// <summary>
        /// 支出
        /// </summary>
        Outgo = 1,

        /// <summary>
        /// 收入
        /// </summary>
        Income = 2,
    }
}
