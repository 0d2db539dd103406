/*
 * One member's share in a flow: an id, a name and a long amount.
 */
using Newtonsoft.Json;

namespace WaCai.Flows;

public class Member
{
  [JsonProperty("memberId")] public string MemberId { get; set; }

  [JsonProperty("amount")]
  public long Amount { get; set; }

  [JsonProperty("name")] public string Name { get; set; }
}
