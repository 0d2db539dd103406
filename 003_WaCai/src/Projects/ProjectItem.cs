/*
 * Project entry that QueryProjects reads from data.bookProjects in the reply, holding a unique id
 * and a name.
 */
using Newtonsoft.Json;

namespace WaCai.Projects
{
    public class ProjectItem
    {
        /// <summary>
        /// 唯一识别码
        /// </summary>
        [JsonProperty("uuid")]
        public string Uuid { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
