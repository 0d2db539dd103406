/*
 * Holds one page of flow-list results: daily items plus income, outgo and balance totals and a
 * flow count.
 */
using Newtonsoft.Json;

namespace WaCai.Flows;

public class ListFlowOutput
{
  /// <summary>
  /// Get-only and pre-created, so Newtonsoft fills the existing list and it is never null.
  /// </summary>
  [JsonProperty("dailyItems")] public List<DailyItem> DailyItems { get; } = new();

  [JsonProperty("totalIncome")]
  public long TotalIncome { get; set; }

  [JsonProperty("totalIncomeString")] public string TotalIncomeString { get; set; }

  [JsonProperty("totalOutgo")]
  public long TotalOutgo { get; set; }

  [JsonProperty("totalOutgoString")] public string TotalOutgoString { get; set; }

  [JsonProperty("balance")]
  public string Balance { get; set; }

  [JsonProperty("currency")] public string Currency { get; set; }

  [JsonProperty("flowCount")] public long FlowCount { get; set; }
}
