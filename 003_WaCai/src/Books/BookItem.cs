/*
 * Describes one book read from JSON, with an id, uuid, name, start day and type. createdTime is
 * converted into a DateTime by UnixMillisecondsConverter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WaCai.Books;

public class BookItem
{
  [JsonProperty("id")] public int Id { get; set; }

  [JsonProperty("uuid")] public string Uuid { get; set; }

  [JsonProperty("name")] public string Name { get; set; }

  [JsonProperty("startDay")] public int StartDay { get; set; }

  [JsonProperty("type")] public string Type { get; set; }

  [JsonProperty("createdTime")]
  [JsonConverter(typeof(UnixMillisecondsConverter))]
  public DateTime CreatedTime { get; set; }
}
