/*
 * Navigation contract on top of FreshMvvm that pops the stack to its root, replaces the root with
 * a page model given by type or by instance, or returns to an earlier page of type T. Each of
 * these calls takes optional data and an animation flag.
 */
using FreshMvvm;
using System.Threading.Tasks;

namespace velnovio.Mobile.Interfaces.Core.Services
{
    public interface IFresherNavigation
    {
        /// <summary>
        ///     Used to notify GARVEVEX.Foundation.Camera.Scanner that a page rebound has occoured, 
        ///     as the same page has been navigated to after the inital scanner page.
        /// </summary>
        void NotifySamePageRebound();

        Task PopToRoot(bool animated = true);

        Task PopToNewRoot<T>(object data = null, bool animated = true) where T : FreshBasePageModel;

        Task PopToNewRoot<T>(FreshBasePageModel pageModel, object data = null, bool animated = true, bool isNewProcess = false)
            where T : FreshBasePageModel;

        Task ReturnToPage<T>(object data = null, bool animated = true) where T : FreshBasePageModel;
    }
}
