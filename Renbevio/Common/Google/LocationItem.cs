/*
 * Holds a saved place as separate text fields for address, city, state, zip code and country, plus
 * a display name and an XYComponent coordinate. Each property is a plain get/set over its own
 * field, so nothing is checked, trimmed or derived from the other fields. A caller must fill the
 * name and the coordinate itself, and any field left unset stays at its default.
 */
using Newtonsoft.Json;

namespace Renbevio.Common.Google
{
    /// <summary>
    /// A saved location: address parts, a display name and an XY coordinate.
    /// </summary>
    public class LocationItem
    {
        #region Property Members
        /// <summary>
        /// Address is held apart from city, state, zip code and country, and no property joins them
        /// into one line.
        /// </summary>
        private string address;

        private string city;

        private string state;

        /// <summary>
        /// ZipCode is a string, so leading zeros and letters in postal codes are kept exactly as
        /// set.
        /// </summary>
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
            get
            {
                return this.address;
            }

            set
            {
                this.address = value;
            }
        }

        public string City
        {
            get
            {
                return this.city;
            }

            set
            {
                this.city = value;
            }
        }

        public string State
        {
            get
            {
                return this.state;
            }

            set
            {
                this.state = value;
            }
        }

        public string ZipCode
        {
            get
            {
                return this.zipCode;
            }

            set
            {
                this.zipCode = value;
            }
        }

        public string Country
        {
            get
            {
                return this.country;
            }

            set
            {
                this.country = value;
            }
        }

        /// <summary>
        /// LocationName has no default value and stays null until it is set.
        /// </summary>
        public string LocationName
        {
            get
            {
                return this.locationName;
            }

            set
            {
                this.locationName = value;
            }
        }

        public XYComponent XY
        {
            get
            {
                return this.xy;
            }

            set
            {
                this.xy = value;
            }
        }
        #endregion
    }
}
