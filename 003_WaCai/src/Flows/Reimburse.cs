namespace WaCai.Flows;

/// <summary>
/// 报销类型
/// </summary>
public enum Reimburse
{
  /// <summary>
  /// 非报销
  /// </summary>
  None = 0,

  /// <summary>
  /// 待报销
  /// </summary>
  Pending = 1,
}
