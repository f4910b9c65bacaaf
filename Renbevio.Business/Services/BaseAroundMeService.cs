/*
 * Holds an observable collection set from outside and lets listeners register for its changes
 * through ItemsCollectionChanged. Those listeners reach the collection only when
 * SubscribeCollectionChanged runs, which needs Items set beforehand. Start and Stop are empty
 * hooks for subclasses.
 */
using System.Collections.Specialized;
using Renbevio.Business.BP;
using Renbevio.Business.Custom;
using Renbevio.Common;
using MvvmCross.Base;

namespace Renbevio.Business.Services
{
    public abstract class BaseAroundMeService<T> : MvxMainThreadDispatchingObject, IBaseAroundMeService<T>
    {
        ObservableCollectionEx<T> _items;
        public ObservableCollectionEx<T> Items { set => _items = value; }
        public ObservableCollectionEx<T> GetItems()
        {
            return _items;
        }

        NotifyCollectionChangedEventHandler _itemsCollectionChanged;
        public void SubscribeCollectionChanged()
        {
            // Attaches only the handlers registered so far; any added later are not attached to
            // the collection.
            _items.CollectionChanged += _itemsCollectionChanged;
        }
        public event NotifyCollectionChangedEventHandler ItemsCollectionChanged
        {
            add => _itemsCollectionChanged += value;
            remove => _itemsCollectionChanged -= value;
        }

        public virtual void Start() { }
        public virtual void Stop() { }
    }
}
