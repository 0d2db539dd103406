using System.Threading.Tasks;

namespace CalroNor.Toolkit.Channels;

/// <summary>
/// Handles one kind of command and gives its result.
/// </summary>
public interface ICommandHandler<TCommand, TResult>
    where TCommand : CommandBase<TResult>
{
    Task<TResult> Handle(TCommand command);
}
