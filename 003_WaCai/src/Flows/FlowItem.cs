using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WaCai.Flows
{
    /// <summary>
    /// 流水详情（自动计算，万分之一人民币）
    /// </summary>
    public class FlowItem
    {
        /// <summary>
        /// 流水业务ID
        /// </summary>
        [JsonProperty("bizId")]
        public string BizId { get; set; }

        /// <summary>
        /// 账户ID
        /// </summary>
        [JsonProperty("accountId")]
        public string AccountId { get; set; }

        /// <summary>
        /// 账本ID
        /// </summary>
        [JsonProperty("bookId")]
        public string BookId { get; set; }

        /// <summary>
        /// 账本ID
        /// </summary>
        [JsonProperty("bkId")]
        public long BkId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("comment")]
        public string Comment { get; set; }

        /// <summary>
        /// 流水金额 万分之一人民币
        /// </summary>
        [JsonProperty("amount")]
        public long Amount { get; set; }

        /// <summary>
        /// 交易时间
        /// </summary>
        [JsonProperty("bizTime"), JsonConverter(typeof(UnixMillisecondsConverter))]
        public DateTime BizTime { get; set; }

        /// <summary>
        /// 报销类型
        /// </summary>
        [JsonProperty("reimburse")]
        public Reimburse Reimburse { get; set; }

        /// <summary>
        /// 来源系统
        /// </summary>
        [JsonProperty("sourceSystem")]
        public long SourceSystem { get; set; }

        /// <summary>
        /// 分类编号
        /// </summary>
        [JsonProperty("categoryId")]
        public string CategoryId { get; set; }

        /// <summary>
        /// 收支目标ID，非必填
        /// </summary>
        [JsonProperty("tradetgtId")]
        public string TradetgtId { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        [JsonProperty("uid")]
        public long Uid { get; set; }

        /// <summary>
        /// 目标金额 万分之一人民币
        /// </summary>
        [JsonProperty("targetAmount")]
        public long TargetAmount { get; set; }

        /// <summary>
        /// 目标ID，非必填
        /// </summary>
        [JsonProperty("targetId")]
        public string TargetId { get; set; }

        /// <summary>
        /// 转账对ID，非必填
        /// </summary>
        [JsonProperty("transferId")]
        public string TransferId { get; set; }

        /// <summary>
        /// 收支对ID，非必填
        /// </summary>
        [JsonProperty("incomeOutgoId")]
        public string IncomeOutgoId { get; set; }

        /// <summary>
        /// 盈亏金额
        /// </summary>
        [JsonProperty("profitAmount")]
        public long ProfitAmount { get; set; }

        /// <summary>
        /// 收支目标类型
        /// </summary>
        [JsonProperty("targetType")]
        public long TargetType { get; set; }

        /// <summary>
        /// 币种编码
        /// </summary>
        [JsonProperty("currency")]
        public long Currency { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// 标识
        /// </summary>
        [JsonProperty("flag")]
        public long Flag { get; set; }

        /// <summary>
        /// 流水类型
        /// </summary>
        [JsonProperty("recType")]
        public RecordType RecordType { get; set; }

        /// <summary>
        /// 流水子类
        /// </summary>
        [JsonProperty("recSubtype")]
        public int RecordSubType { get; set; }

        /// <summary>
        /// 交易类型
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// 结算状态
        /// </summary>
        [JsonProperty("settleStatus")]
        public long SettleStatus { get; set; }

        /// <summary>
        /// 币种标识
        /// </summary>
        [JsonProperty("currencyFlag")]
        public string CurrencyFlag { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        [JsonProperty("latitude")]
        public long Latitude { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        [JsonProperty("longitude")]
        public long Longitude { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        [JsonProperty("projectId")]
        public string ProjectId { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty("projectName")]
        public string ProjectName { get; set; }

        /// <summary>
        /// 收支目标名称
        /// </summary>
        [JsonProperty("tradetgtName")]
        public string TradetgtName { get; set; }

        /// <summary>
        /// 币种短名称
        /// </summary>
        [JsonProperty("currencyShortName")]
        public string CurrencyShortName { get; set; }

        /// <summary>
        /// 分类名称
        /// </summary>
        [JsonProperty("categoryName")]
        public string CategoryName { get; set; }

        /// <summary>
        /// 成员ID
        /// </summary>
        [JsonProperty("memberIdList")]
        public List<string> MemberIdList { get; set; }

        /// <summary>
        /// 成员列表
        /// </summary>
        [JsonProperty("members")]
        public List<Member> Members { get; set; }

        /// <summary>
        /// 操作权限
        /// </summary>
        [JsonProperty("operateAuth")]
        public OperateAuth OperateAuth { get; set; }

        /// <summary>
        /// 标签列表
        /// </summary>
        [JsonProperty("tags")]
        public List<Tag> Tags { get; set; }
    }
}
