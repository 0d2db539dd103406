/*
 * Read from the first child of data on code 2890 to fill NeedVerifyImageException's Tips and
 * ImgType.
 */
using Newtonsoft.Json;

namespace WaCai.Validating
{
    /// <summary>
    /// 验证消息
    /// </summary>
    public class ValidateMessage
    {
        [JsonProperty("tips")]
        public string Tips { get; set; }

        [JsonProperty("imgType")]
        public string ImgType { get; set; }
    }
}
