/*
 * Holds the values for saving one flow, using decimal amounts and a Guid BizId.
 */
namespace WaCai.Flows;

public class SaveFlowInput
{
  public decimal Amount { get; set; }

  public string Comment { get; set; }

  /// <summary>
  /// Tags and Members are get-only and pre-created, so callers add to them; Members maps a string
  /// key to a decimal amount.
  /// </summary>
  public SortedSet<string> Tags { get; } = new();

  public Reimburse Reimburse { get; set; }

  public SortedDictionary<string, decimal> Members { get; } = new();

  public string TradeTgtId { get; set; }

  public string AccountId { get; set; }

  public DateTime BizTime { get; set; }

  /// <summary>
  /// RecordType starts as Outgo unless it is set.
  /// </summary>
  public RecordType RecordType { get; set; } = RecordType.Outgo;

  public string Address { get; set; }

  public int BkId { get; set; }

  public string BookId { get; set; }

  public string CategoryId { get; set; }

  public int Id { get; set; }

  public string Type { get; set; }

  public Guid BizId { get; set; }

  public LendType LendType { get; set; }

  public string TargetId { get; set; }

  public decimal TargetAmount { get; set; }

  public decimal Profit { get; set; }
}
