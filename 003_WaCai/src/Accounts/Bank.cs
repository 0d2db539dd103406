/*
 * Maps one bank record from JSON by Newtonsoft property names. Alias, ename and regular use
 * NullValueHandling.Ignore, so a JSON null leaves them unset, and a null value is left out when
 * the object is serialized.
 */
using Newtonsoft.Json;

namespace WaCai.Accounts;

public class Bank
{
  [JsonProperty("alias", NullValueHandling = NullValueHandling.Ignore)]
  public string Alias { get; set; }

  [JsonProperty("ename", NullValueHandling = NullValueHandling.Ignore)]
  public string Ename { get; set; }

  [JsonProperty("id")]
  public long Id { get; set; }

  [JsonProperty("lastModTime")]
  public long LastModTime { get; set; }

  [JsonProperty("name")]
  public string Name { get; set; }

  [JsonProperty("orderNo")]
  public long OrderNo { get; set; }

  [JsonProperty("regular", NullValueHandling = NullValueHandling.Ignore)]
  public string Regular { get; set; }

  [JsonProperty("smsNo")]
  public string SmsNo { get; set; }
}
