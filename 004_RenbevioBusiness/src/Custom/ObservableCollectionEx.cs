using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Renbevio.Business.Custom
{
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Takes a replacement list meant to become the whole collection content.
        /// </summary>
        public void RecreateCollection(IList<T> newList)
        {
        }
    }
}
