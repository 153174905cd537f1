/*
 * Contract for view models that can put themselves back into a starting state on demand.
 */
namespace velnovio.Mobile.Fresh.Interfaces
{
    public interface IResettableViewModel
    {
        void Reset();    
    }
}
