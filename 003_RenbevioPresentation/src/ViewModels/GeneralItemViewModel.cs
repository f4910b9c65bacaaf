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
        /// Keeps a clone so later changes to the source object do not alter this row. Only location
        /// and QR-code types fill in the display fields.
        /// </summary>
        void SetItem(General_Arround_Object item)
        {
            _item =(General_Arround_Object) item.Clone();
            _black = true;

            if (item.ObjectType == Item_Types.LOCATION ||
                item.ObjectType == Item_Types.ZONE_QRCODE ||
                item.ObjectType == Item_Types.STOP_QRCODE)
            {
                _midlightgray = false;
                // A missing price marks the item as non-production.
                _production = item.Price !=null ? true : false;
                _name = item.Name;
                _infos = item.Type_Name + " à "+ item.Town;
                _details =item.Address;
                _price = item.Price ;
                _imageURL = item.ImageURL;
                // An image URL takes priority over the file; an empty URL falls back to the file.
                // A URL that is not absolute throws in the Uri constructor.
                if (item.ImageURL != null && item.ImageURL != "") { _imageSrc = ImageSource.FromUri(new Uri(item.ImageURL)); }
                else { _imageSrc = ImageSource.FromFile(item.ImageFile); }
                _image = item.ImageFile;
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
