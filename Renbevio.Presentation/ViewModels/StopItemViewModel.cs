using Renbevio.Common;

namespace Renbevio.Presentation.ViewModels
{
    /// <summary>
    /// A stop around, as a row.
    /// </summary>
    public class StopItemViewModel : TransportIemViewModel
    {
        public StopItemViewModel(Stop stop, bool isFavorite)
        {
            Id = stop.ID;
            ItemType = ItemType.BusStop;
            TableID = Stop.TableID;
            Title = stop.Description;
            Distance = stop.Distance;
            IsFavorite = isFavorite;
        }

        /// <summary>
        /// Metres from the map centre.
        /// </summary>
        public double Distance { set; get; }
    }
}
