/*
 * Entry that QueryTargets reads from data.bookTradeTargets in the reply, holding a unique id and a
 * name.
 */
using Newtonsoft.Json;

namespace WaCai.Targets
{
    public class TargetItem
    {
        /// <summary>
        /// 唯一识别码
        /// </summary>
        [JsonProperty("uuid")]
        public string Uuid { get; set; }

        /// <summary>
        /// 目标名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
