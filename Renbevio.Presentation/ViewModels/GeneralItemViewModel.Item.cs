/*
 * Builds a general row view model from a Location or an ApplicationInfos by unwrapping the
 * General_Arround_Object each holds and copying its id, agency, type and name.
 */
using Renbevio.Client.User;
using Renbevio.Common;
using static Renbevio.Client.User.General_Arround_Object;

namespace Renbevio.Presentation.ViewModels
{
    /// <summary>
    /// A place row, from a place around or from a favourite app.
    /// </summary>
    public partial class GeneralItemViewModel
    {
        General_Arround_Object _item;
        bool _black, _midlightgray, _production;
        string _name, _infos, _details, _price, _imageURL, _imageSrc, _image, _qrurl;
        Item_Types _objectType;

        public GeneralItemViewModel(Location location, bool isFavorite) : this(location.Item, isFavorite) { }

        public GeneralItemViewModel(ApplicationInfos app, bool isFavorite) : this(app.Item, isFavorite) { }

        /// <summary>
        /// Both public constructors end here, so every row gets its fields only from the wrapped
        /// object and the favourite flag.
        /// </summary>
        GeneralItemViewModel(General_Arround_Object item, bool isFavorite)
        {
            SetItem(item);
            _objectType = item.Item_Type;
            Id = item.Item_ID;
            AgencyId = item.Internal_Agency_ID;
            ItemType = ItemType.General;
            // TableID comes from Location even when the row was built from an app.
            TableID = Location.TableID;
            Title = item.Name;
            IsFavorite = isFavorite;
        }
    }
}
