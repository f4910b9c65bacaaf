using Newtonsoft.Json;

namespace Renbevio.Common.Google
{
    /// <summary>
    /// A single step of a leg, with HTML instructions and a travel mode.
    /// </summary>
    public class Step
    {
        private Location endLocation;

        /// <summary>
        /// Contains HTML markup, not plain text.
        /// </summary>
        private string htmlInstructions;

        private Location startLocation;

        private string travelMode;

        public Location EndLocation
        {
            set
            {
                this.endLocation = value;
            }
        }

        public string HtmlInstructions
        {
            set
            {
                this.htmlInstructions = value;
            }
        }

        public Location StartLocation
        {
            set
            {
                this.startLocation = value;
            }
        }

        public string TravelMode
        {
            set
            {
                this.travelMode = value;
            }
        }
    }
}
