/*
 * GetUserStatus converts the whole reply data into this object, which holds the VIP type and a
 * trial eligibility flag.
 */
using Newtonsoft.Json;

namespace WaCai.Users
{
    public class UserStatus
    {
        /// <summary>
        /// VIP类型
        /// </summary>
        [JsonProperty("vipType")]
        public int VipType { get; set; }
        /// <summary>
        /// 是否符合VIP试用
        /// </summary>
        [JsonProperty("matchVipTrial")]
        public bool MatchVipTrial { get; set; }
    }
}
