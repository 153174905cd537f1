/*
 * Generic factory contract that creates a T for a given FreshMvvm page model.
 */
using FreshMvvm;

namespace velnovio.Mobile.Interfaces.Core.Services
{
    public interface IFreshMvvmWrapperFactory<T>
    {
        public T Create(FreshBasePageModel viewModel);
    }
}
