/*
 * Describes one stretch of a Route from a start to an end, with each end given both as address
 * text and as a Location, plus the Steps taken along it. Route holds these in its Legs list. The
 * properties only store what is assigned and do not keep the address text and the location in
 * agreement.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Renbevio.Common.Google
{
    public class Leg
    {
        private string endAddress;

        private Location endLocation;

        private string startAddress;

        private Location startLocation;

        /// <summary>
        /// Null unless assigned; Step is the next level down in the Route, Leg, Step chain.
        /// </summary>
        private List<Step> steps;

        public string EndAddress
        {
            get
            {
                return this.endAddress;
            }

            set
            {
                this.endAddress = value;
            }
        }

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

        public string StartAddress
        {
            get
            {
                return this.startAddress;
            }

            set
            {
                this.startAddress = value;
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

        public List<Step> Steps
        {
            get
            {
                return this.steps;
            }

            set
            {
                this.steps = value;
            }
        }
    }
}
