namespace WaCai.Flows;

/// <summary>
/// 流水类型
/// </summary>
public enum RecordType
{
  /// <summary>
  /// 支出
  /// </summary>
  Outgo = 1,

  /// <summary>
  /// 收入
  /// </summary>
  Income = 2,
}
