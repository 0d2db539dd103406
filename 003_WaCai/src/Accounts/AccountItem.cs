/*
 * Deserialization shape for one account entry: its uuid, its name, and the id and short name of
 * its money type.
 */
using Newtonsoft.Json;

namespace WaCai.Accounts;

public class AccountItem
{
  [JsonProperty("uuid")] public string Uuid { get; set; }

  [JsonProperty("name")] public string Name { get; set; }

  [JsonProperty("moneyTypeId")] public int MoneyTypeId { get; set; }

  [JsonProperty("moneyTypeShortName")] public string MoneyTypeShortName { get; set; }
}
