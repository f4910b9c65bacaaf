/*
 * Describes one step with start and end Location objects, the instruction text and a travel mode
 * string. All four properties are plain get/set over fields with no checks.
 */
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

        /// <summary>
        /// TravelMode is a raw string, not an enum, so any value that is set is stored unchanged.
        /// </summary>
        private string travelMode;

        public Location EndLocation
        {
            get
            {
                return this.endLocation;
            }

            set
            {
                this.endLocation = value;
            }
        }

        /// <summary>
        /// The getter returns the markup unchanged, so a caller that shows this as plain text must
        /// strip the tags itself.
        /// </summary>
        public string HtmlInstructions
        {
            get
            {
                return this.htmlInstructions;
            }

            set
            {
                this.htmlInstructions = value;
            }
        }

        public Location StartLocation
        {
            get
            {
                return this.startLocation;
            }

            set
            {
                this.startLocation = value;
            }
        }

        public string TravelMode
        {
            get
            {
                return this.travelMode;
            }

            set
            {
                this.travelMode = value;
            }
        }
    }
}
