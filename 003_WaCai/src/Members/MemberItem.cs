/*
 * Book member that QueryMembers reads from data.bookMembers in the reply, holding a unique id and
 * a name.
 */
using Newtonsoft.Json;

namespace WaCai.Members
{
    public class MemberItem
    {
        /// <summary>
        /// 唯一识别码
        /// </summary>
        [JsonProperty("uuid")]
        public string Uuid { get; set; }
        /// <summary>
        /// 成员名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
