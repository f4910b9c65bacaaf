using Newtonsoft.Json;

namespace Renbevio.Common.Google
{
    /// <summary>
    /// A saved location: address parts, a display name and an XY coordinate.
    /// </summary>
    public class LocationItem
    {
        #region Property Members
        private string address;

        private string city;

        private string state;

        private string zipCode;

        private string country;

        /// <summary>
        /// Display name, kept apart from the postal address fields.
        /// </summary>
        private string locationName;

        /// <summary>
        /// Coordinate held as an XYComponent, separate from the Google Location type.
        /// </summary>
        private XYComponent xy;
        #endregion

        #region Public Properties
        public string Address
        {
            set
            {
                this.address = value;
            }
        }

        public string City
        {
            set
            {
                this.city = value;
            }
        }

        public string State
        {
            set
            {
                this.state = value;
            }
        }

        public string ZipCode
        {
            set
            {
                this.zipCode = value;
            }
        }

        public string Country
        {
            set
            {
                this.country = value;
            }
        }

        public string LocationName
        {
            set
            {
                this.locationName = value;
            }
        }

        public XYComponent XY
        {
            set
            {
                this.xy = value;
            }
        }
        #endregion
    }
}
