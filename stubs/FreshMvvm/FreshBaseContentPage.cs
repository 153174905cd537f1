// Stand-in for FreshMvvm's FreshBaseContentPage: a ContentPage showing its page model's ToolbarItems.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using Xamarin.Forms;

namespace FreshMvvm
{
    public class FreshBaseContentPage : ContentPage
    {
        private FreshBasePageModel _pageModel;
        private ObservableCollection<ToolbarItem> _modelToolbarItems;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (_pageModel != null)
            {
                _pageModel.PropertyChanged -= PageModelPropertyChanged;
            }

            _pageModel = BindingContext as FreshBasePageModel;
            if (_pageModel != null)
            {
                _pageModel.PropertyChanged += PageModelPropertyChanged;
            }

            MirrorToolbarItems();
        }

        private void PageModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(FreshBasePageModel.ToolbarItems))
            {
                MirrorToolbarItems();
            }
        }

        private void MirrorToolbarItems()
        {
            ObservableCollection<ToolbarItem> items = _pageModel?.ToolbarItems;
            if (!ReferenceEquals(items, _modelToolbarItems))
            {
                if (_modelToolbarItems != null)
                {
                    _modelToolbarItems.CollectionChanged -= ModelToolbarItemsChanged;
                }

                _modelToolbarItems = items;
                if (items != null)
                {
                    items.CollectionChanged += ModelToolbarItemsChanged;
                }
            }

            CopyToolbarItems();
        }

        private void ModelToolbarItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CopyToolbarItems();
        }

        private void CopyToolbarItems()
        {
            // Clearing first drops any toolbar items the page declared itself and leaves only the
            // page model's; FreshMvvm's page instead adds each page model item its toolbar lacks
            // and keeps its own.
            ToolbarItems.Clear();
            if (_modelToolbarItems != null)
            {
                foreach (ToolbarItem item in _modelToolbarItems)
                {
                    ToolbarItems.Add(item);
                }
            }
        }
    }
}
