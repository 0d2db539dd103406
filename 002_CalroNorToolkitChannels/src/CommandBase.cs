namespace CalroNor.Toolkit.Channels;

/// <summary>
/// Base of a command whose handling gives a TResult.
/// </summary>
public abstract class CommandBase<TResult>
{
}
