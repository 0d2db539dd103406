using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WaCai.Flows
{
    /// <summary>
    /// 日报
    /// </summary>
    public class DailyItem
    {
        /// <summary>
        /// 收支日期
        /// </summary>
        [JsonProperty("date"), JsonConverter(typeof(UnixMillisecondsConverter))]
        public DateTime Date { get; set; }
        /// <summary>
        /// 当日收入（万分之一人民币）
        /// </summary>
        [JsonProperty("income")]
        public string Income { get; set; }
        /// <summary>
        /// 当日收入（万分之一人民币）
        /// </summary>
        [JsonProperty("incomeAmount")]
        public long IncomeAmount { get; set; }
        /// <summary>
        /// 当日支出（万分之一人民币）
        /// </summary>
        [JsonProperty("outgo")]
        public string Outgo { get; set; }
        /// <summary>
        /// 当日支出（万分之一人民币）
        /// </summary>
        [JsonProperty("outgoAmount")]
        public long OutgoAmount { get; set; }

        /// <summary>
        /// 流水列表
        /// </summary>
        [JsonProperty("flowList")]
        public List<FlowItem> FlowList { get; set; }
    }
}
