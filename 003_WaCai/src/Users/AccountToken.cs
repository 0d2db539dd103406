/*
 * Element type of the list that Login parses from a successful reply's data.
 */
using Newtonsoft.Json;

namespace WaCai.Users
{
    /// <summary>
    /// 账户口令
    /// </summary>
    public class AccountToken
    {
        [JsonProperty("imageUrl")]
        public string ImageUrl { get; set; }

        [JsonProperty("token")]
        public string Token { get; set; }
    }
}
