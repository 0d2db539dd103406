namespace CalroNor.Toolkit.Themes;

/// <summary>
/// 主题模式枚举
/// </summary>
public enum ThemeMode
{
    /// <summary>
    /// 浅色模式
    /// </summary>
    Light = 1,

    /// <summary>
    /// 暗色模式
    /// </summary>
    Dark = 2,
}
