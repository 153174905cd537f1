// Stand-in for FreshMvvm's IPageModelCoreMethods: navigation and alerts offered to a page model.
using System.Threading.Tasks;

namespace FreshMvvm
{
    public interface IPageModelCoreMethods
    {
        Task DisplayAlert(string title, string message, string cancel);

        /// <summary>
        /// Resolves T with its page, calls Init(data) and shows the page: modally, or pushed on the
        /// navigation page that holds the current page.
        /// </summary>
        /// <param name="addToNavigation">The app passes only true, the default.</param>
        /// <param name="addToNavStack">false: the page pushed from is taken off the stack, so going back skips it.</param>
        /// <param name="allowMultiplePages">The app passes only true, the default.</param>
        Task PushPageModel<T>(object data = null, bool modal = false, bool animate = true,
            bool addToNavigation = true, bool addToNavStack = true, bool allowMultiplePages = true)
            where T : FreshBasePageModel;

        /// <summary>Pushes T with no data.</summary>
        Task PushPageModel<T>(bool animate) where T : FreshBasePageModel;

        Task PopPageModel(bool modal = false, bool animate = true);

        /// <summary>
        /// Pops the current page (or the top modal page) and hands data to the page model shown
        /// again through ReverseInit.
        /// </summary>
        Task PopPageModel(object data, bool modal = false, bool animate = true);

        /// <summary>
        /// Takes the topmost page whose page model is a T (every such page with removeAll) off the
        /// navigation stack; the root page stays.
        /// </summary>
        void RemoveFromNavigation<T>(bool removeAll = false, bool animated = true) where T : FreshBasePageModel;
    }
}
