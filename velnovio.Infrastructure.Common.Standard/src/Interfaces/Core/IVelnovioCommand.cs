using System.Windows.Input;

namespace velnovio.Infrastructure.Common.Standard.Interfaces.Core
{
    /// <summary>
    /// A command whose can-execute state the view model re-raises.
    /// </summary>
    public interface IVelnovioCommand : ICommand, ICanExecuteEventInvocator
    {
    }
}
