/*
 * Collects flow-list filters and turns them into a request payload through ToPayload. Paging and
 * the time range are always sent. Each filter set or value is added only when it is non-empty or
 * non-null.
 */
namespace WaCai.Flows;

public class ListFlowInput
{
  /// <summary>
  /// SortedSet filters drop duplicates and keep their values ordered; they are get-only, so callers
  /// add to them.
  /// </summary>
  public SortedSet<string> AccountIds { get; } = new();

  public decimal? AmountEnd { get; set; }

  public decimal? AmountStart { get; set; }

  public int BkId { get; set; }

  public string Comment { get; set; }

  public SortedSet<string> MainTypes { get; } = new();

  public SortedSet<string> MemberIds { get; } = new();

  public int PageIndex { get; set; } = 1;

  public int PageSize { get; set; } = 50;

  public SortedSet<string> ProjectIds { get; } = new();

  public SortedSet<RecordType> RecordTypes { get; } = new();

  public SortedSet<Reimburse> Reimburses { get; } = new();

  public SortedSet<string> SubTypeIds { get; } = new();

  public DateTime StartTime { get; set; }

  public DateTime EndTime { get; set; }

  public SortedSet<string> TradetgtIds { get; } = new();

  internal object ToPayload()
  {
    // These base keys are always present, and SortedDictionary orders the keys. Example: with only
    // Comment set to "rent", the payload has the seven base keys plus comment, eight in all.
    var payload = new SortedDictionary<string, object>
    {
      { "bkId", BkId },
      { "startTime", WaCaiUtils.ToTimestamp(StartTime) },
      { "endTime", WaCaiUtils.ToTimestamp(EndTime) },
      { "queryFlowCount", true },
      { "queryTagName", true },
      { "pageIndex", PageIndex },
      { "pageSize", PageSize }
    };

    if (AccountIds.Count > 0)
    {
      // The live set is stored, not a copy, so changing it after ToPayload also changes this
      // payload.
      payload["accountIdList"] = AccountIds;
    }

    if (AmountStart != null)
    {
      payload["amountStart"] = AmountStart;
    }

    if (AmountEnd != null)
    {
      payload["amountEnd"] = AmountEnd;
    }

    // Whitespace-only comments are dropped along with null and empty ones.
    if (!string.IsNullOrWhiteSpace(Comment))
    {
      payload["comment"] = Comment;
    }

    if (MainTypes.Count > 0)
    {
      payload["mainTypeIdList"] = MainTypes;
    }

    if (MemberIds.Count > 0)
    {
      payload["memberIdList"] = MemberIds;
    }

    if (ProjectIds.Count > 0)
    {
      payload["projectIdList"] = ProjectIds;
    }

    if (RecordTypes.Count > 0)
    {
      payload["recTypeList"] = RecordTypes;
    }

    if (Reimburses.Count > 0)
    {
      payload["reimburseList"] = Reimburses;
    }

    if (SubTypeIds.Count > 0)
    {
      payload["subTypeIdList"] = SubTypeIds;
    }

    if (TradetgtIds.Count > 0)
    {
      payload["tradetgtIdList"] = TradetgtIds;
    }

    return payload;
  }
}
