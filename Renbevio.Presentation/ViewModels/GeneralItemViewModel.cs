using System;
using Renbevio.Business;
using Renbevio.Client;
using Renbevio.Client.User;
using Renbevio.Presentation.Reactions;
using static Renbevio.Client.User.General_Arround_Object;

namespace Renbevio.Presentation.ViewModels
{
    public partial class GeneralItemViewModel : TransportIemViewModel
    {
        /// <summary>
        /// Keeps a clone so later changes to the source object do not alter this row. Only the
        /// places of shared bikes, cars and boats fill in the display fields.
        /// </summary>
        void SetItem(General_Arround_Object item)
        {
            _item =(General_Arround_Object) item.Clone();
            _black = true;

            if (item.Item_Type == Item_Types.Bike ||
                item.Item_Type == Item_Types.Car ||
                item.Item_Type == Item_Types.Boat)
            {
                _midlightgray = false;
                // A missing info (the terms of the place) marks the item as non-production.
                _production = item.Info !=null ? true : false;
                _name = item.Name;
                _infos = item.Item_Type + " à "+ item.Distance_From_Me + " m";
                _details =item.Description;
                _price = item.Info ;
                // The server gives no image address for an item, so its image is the file named
                // after its kind.
                _imageSrc = item.Item_Type.ToString();
                _image = item.Item_Type.ToString();
            }
        }

        public Item_Types ObjectType { set => _objectType = value; }

        public string Name { set => _name = value; }
        public string Infos { set => _infos = value; }
        public string Details { set => _details = value; }
        public string Price { set => _price = value; }

        public string ImageURL { set => _imageURL = value; }
        public string ImageSrc { set => _imageSrc = value; }

        public string QRUrl { set => _qrurl = value; }
    }
}
