using System;
using WaCai;

namespace Newtonsoft.Json.Converters
{
    /// <summary>
    /// Reads Unix milliseconds as a local DateTime and writes a DateTime back through
    /// WaCaiUtils.ToTimestamp.
    /// </summary>
    public class UnixMillisecondsConverter : JsonConverter<DateTime>
    {
        public override DateTime ReadJson(JsonReader reader, Type objectType, DateTime existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            var milliseconds = Convert.ToInt64(reader.Value);

            return DateTimeOffset.FromUnixTimeMilliseconds(milliseconds).LocalDateTime;
        }

        public override void WriteJson(JsonWriter writer, DateTime value, JsonSerializer serializer)
        {
            writer.WriteValue(WaCaiUtils.ToTimestamp(value));
        }
    }
}
