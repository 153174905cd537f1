/*
 * Builds the set of core mobile services for a given FreshMvvm page model.
 */
using FreshMvvm;

namespace velnovio.Mobile.Interfaces.Core.Services
{
    public interface ICoreMobileServicesFactory
    {
        ICoreMobileServices Create(FreshBasePageModel viewModel);
    }
}
