using Newtonsoft.Json;
using System.Collections.Generic;

namespace Renbevio.Common.Google
{
    /// <summary>
    /// Represents one autocomplete suggestion: its display text, a place id and its place types. It
    /// implements IPlaceId, so it can be passed wherever that interface is expected.
    /// PlaceAutocompleteResult holds a list of these.
    /// </summary>
    public class Prediction : IPlaceId
    {
        private string description;

        private string placeId;

        private List<PlaceType> types;

        public string Description
        {
            get
            {
                return this.description;
            }

            set
            {
                this.description = value;
            }
        }

        public string PlaceId
        {
            get
            {
                return this.placeId;
            }

            set
            {
                this.placeId = value;
            }
        }

        public List<PlaceType> Types
        {
            get
            {
                return this.types;
            }

            set
            {
                this.types = value;
            }
        }

    }
}
