using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace velnovio.Mobile.Core.Mvvm
{
    /// <summary>
    /// One group of a grouped list: its key and its items.
    /// </summary>
    public class GroupedListViewModel<TKey, TItem> : ObservableCollection<TItem>
    {
        public GroupedListViewModel(TKey group, IEnumerable<TItem> items)
            : base(items)
        {
            Group = group;
        }

        public TKey Group { get; }
    }
}
