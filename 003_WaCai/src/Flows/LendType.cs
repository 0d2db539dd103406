/*
 * Four fixed lend kinds, each pairing a Value from 1 to 4 with a RecordSubtype of 0 or 1.
 */
namespace WaCai.Flows;

public class LendType
{
  /// <summary>
  /// The setters are private, so only this class's own initializers set these values.
  /// </summary>
  public int Value { get; private set; }
  public int RecordSubtype { get; private set; }

  public static LendType 借入 { get; } = new()
  {
    Value = 1,
    RecordSubtype = 0
  };

  public static LendType 借出 { get; } = new()
  {
    Value = 2,
    RecordSubtype = 1
  };

  public static LendType 收款 { get; } = new()
  {
    Value = 3,
    RecordSubtype = 0
  };

  public static LendType 还款 { get; } = new()
  {
    Value = 4,
    RecordSubtype = 1
  };
}
