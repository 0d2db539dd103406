/*
 * One tag attached to a flow, linking a tag id and name to numeric book and flow ids; createdTime
 * is converted by UnixMillisecondsConverter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WaCai.Flows;

public class Tag
{
  [JsonProperty("id")] public long Id { get; set; }

  [JsonProperty("bookId")] public long BookId { get; set; }

  [JsonProperty("flowId")] public long FlowId { get; set; }

  [JsonProperty("tagId")] public string TagId { get; set; }

  [JsonProperty("name")] public string Name { get; set; }

  [JsonProperty("createdTime")]
  [JsonConverter(typeof(UnixMillisecondsConverter))]
  public DateTime CreatedTime { get; set; }
}
