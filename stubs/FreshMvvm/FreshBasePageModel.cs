// Stand-in for FreshMvvm's FreshBasePageModel: the base of every page model, bound to its page.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace FreshMvvm
{
    public abstract class FreshBasePageModel : INotifyPropertyChanged
    {
        private ObservableCollection<ToolbarItem> _toolbarItems;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Navigation from this page model; set by FreshPageModelResolver before Init.
        /// </summary>
        public IPageModelCoreMethods CoreMethods { get; set; }

        /// <summary>
        /// The page bound to this page model.
        /// </summary>
        public Page CurrentPage { get; set; }

        /// <summary>
        /// The page model that pushed this one.
        /// </summary>
        public FreshBasePageModel PreviousPageModel { get; set; }

        /// <summary>
        /// Mirrored into the page's toolbar by FreshBaseContentPage.
        /// </summary>
        public ObservableCollection<ToolbarItem> ToolbarItems
        {
            get => _toolbarItems;
            set
            {
                _toolbarItems = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Called before the page is bound, with the data the page model was pushed with.
        /// </summary>
        public virtual void Init(object initData)
        {
        }

        /// <summary>
        /// Called when a page pushed from this one pops, with the data it popped with.
        /// </summary>
        public virtual void ReverseInit(object returnedData)
        {
        }

        protected virtual void ViewIsAppearing(object sender, EventArgs e)
        {
        }

        protected virtual void ViewIsDisappearing(object sender, EventArgs e)
        {
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        internal void WirePageEvents(Page page)
        {
            page.Appearing += ViewIsAppearing;
            page.Disappearing += ViewIsDisappearing;
        }
    }
}
