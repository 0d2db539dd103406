using System;
using Newtonsoft.Json;

namespace WaCai.Projects
{
    /// <summary>
    /// 保存项目
    /// </summary>
    public class SaveProjectInput
    {
        /// <summary>
        /// Each instance gets a fresh GUID as 32 hex characters without dashes. A save therefore
        /// sends a new uuid unless the caller sets an existing one.
        /// </summary>
        public SaveProjectInput()
        {
            Uuid = Guid.NewGuid().ToString("N");
        }
        /// <summary>
        /// 账本ID
        /// </summary>
        [JsonProperty("bkId")]
        public string BookId { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        [JsonProperty("deleted")]
        public int Deleted { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 唯一识别码
        /// </summary>
        [JsonProperty("uuid")]
        public string Uuid { get; set; }
    }
}
