/*
 * Envelope that Call parses every reply into: a numeric code, error text, and a raw data token
 * converted later.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WaCai
{
    public class WaCaiResponse
    {
        [JsonProperty("code")]
        public int Code { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("data")]
        public JToken Data { get; set; }
    }
}
