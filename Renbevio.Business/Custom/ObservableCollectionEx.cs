/*
 * Replaces an observable collection's whole contents in one step, raising one Count notice, one
 * indexer notice and one Reset notice instead of one notice per item.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Renbevio.Business.Custom
{
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public void RecreateCollection(IList<T> newList)
        {
            // Throws when this is called from a CollectionChanged handler while more than one
            // handler listens.
            CheckReentrancy();

            // Items are replaced without a notice each; one Reset tells of the whole change.
            Items.Clear();
            foreach (var item in newList)
                Items.Add(item);

            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
