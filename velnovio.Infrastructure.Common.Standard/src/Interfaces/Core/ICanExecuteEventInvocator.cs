/*
 * Lets a caller trigger a can-execute change through its single ChangeCanExecute method.
 */
namespace velnovio.Infrastructure.Common.Standard.Interfaces.Core
{
    public interface ICanExecuteEventInvocator
    {
        void ChangeCanExecute();
    }
}
