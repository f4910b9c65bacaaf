using Newtonsoft.Json;
using System.Collections.Generic;

namespace Renbevio.Common.Google
{
    /// <summary>
    /// One leg of a route, with start and end addresses, coordinates and its ordered steps.
    /// </summary>
    public class Leg
    {
        private string endAddress;

        private Location endLocation;

        private string startAddress;

        private Location startLocation;

        /// <summary>
        /// Steps run in travel order, from the start location to the end location.
        /// </summary>
        private List<Step> steps;

        public string EndAddress
        {
            set
            {
                this.endAddress = value;
            }
        }

        public Location EndLocation
        {
            set
            {
                this.endLocation = value;
            }
        }

        public string StartAddress
        {
            set
            {
                this.startAddress = value;
            }
        }

        public Location StartLocation
        {
            set
            {
                this.startLocation = value;
            }
        }

        public List<Step> Steps
        {
            set
            {
                this.steps = value;
            }
        }
    }
}
