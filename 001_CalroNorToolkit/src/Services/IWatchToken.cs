namespace CalroNor.Toolkit.Services;

/// <summary>
/// 可监听文件对象
/// </summary>
public interface IWatchToken : IDisposable
{
    /// <summary>
    /// Event handler for file changes.
    /// </summary>
    /// <value>
    /// The changed event handler.
    /// </value>
    event EventHandler<FileSystemEventArgs> Changed;

    /// <summary>
    /// Gets the full name of the file.
    /// </summary>
    /// <value>
    /// The full name of the file.
    /// </value>
    string FullName { get; }
}
