using Renbevio.Client.User;
using Renbevio.Common;

namespace Renbevio.Presentation.ViewModels
{
    /// <summary>
    /// A line around, as a row: the line at its nearest stop, towards its headsign.
    /// </summary>
    public class LineItemViewModel : TransportIemViewModel
    {
        readonly Line _line;

        public LineItemViewModel(Line line, bool isFavorite)
        {
            _line = line;
            Id = line.ID;
            AgencyId = line.Item.Agency_ID;
            ItemType = ItemType.BusRoute;
            TableID = Line.TableID;
            Title = line.Text;
            Headsign = line.Item.Headsign;
            IsFavorite = isFavorite;
        }

        public string Headsign { set; get; }

        /// <summary>
        /// The server keeps the line among the rider's favourites at its stop around.
        /// </summary>
        protected override Favorite_Item ServerFavorite => new Favorite_Item
        {
            Item_Type = Favorite_Item.Favorites_Type.Route_Stop_Pair,
            Route_Stop = new Route_Stop_Pair { Agency_ID = AgencyId, Internal_Route_ID = Id, Internal_Stop_ID = _line.Item.Stop_ID }
        };
    }
}
