/*
 * Edit and delete permissions read from a flow's JSON.
 */
using Newtonsoft.Json;

namespace WaCai.Flows;

public class OperateAuth
{
  [JsonProperty("canEdit")] public bool CanEdit { get; set; }

  [JsonProperty("canDelete")] public bool CanDelete { get; set; }
}
