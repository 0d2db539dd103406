/*
 * One category read from JSON, able to hold child categories.
 */
using Newtonsoft.Json;

namespace WaCai.Categories;

public class CategoryItem
{
  [JsonProperty("categoryId")] public string CategoryId { get; set; }

  [JsonProperty("name")] public string Name { get; set; }

  [JsonProperty("parentId")] public string ParentId { get; set; }

  [JsonProperty("categoryType")] public int CategoryType { get; set; }

  /// <summary>
  /// Get-only but pre-created, so Newtonsoft adds into this existing list; it is empty, not null,
  /// when the key is absent.
  /// </summary>
  [JsonProperty("outgoSubTypes")] public List<CategoryItem> OutgoSubTypes { get; } = new();
}
