/*
 * Declares a generic service over an observable collection of T. It has start and stop calls, a
 * method to subscribe to collection changes, and an event carrying those changes.
 */
using Renbevio.Client;
using Renbevio.Client.Transport;
using Renbevio.Client.User;
using Renbevio.Common;
using Renbevio.Common.Infrastructure;
using Renbevio.Sqlite;
using SQLite;
using Renbevio.Business.Custom;

namespace Renbevio.Business.Services
{
    public interface IBaseAroundMeService<T>
    {
        ObservableCollectionEx<T> GetItems();
        void SubscribeCollectionChanged();

        event System.Collections.Specialized.NotifyCollectionChangedEventHandler ItemsCollectionChanged;

        void Start();
        void Stop();
    }
}
