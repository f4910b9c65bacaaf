using Newtonsoft.Json;
using System.Collections.Generic;

namespace Renbevio.Common.Google
{
    public class Route
    {
        private string copyrights;

        private List<Leg> legs;

        private string summary;

        /// <summary>
        /// Null until assigned; holds the whole route's path as one points string, separate from
        /// the per-leg steps.
        /// </summary>
        private OverviewPolyline overviewPolyline;

        public string Copyrights
        {
            get
            {
                return this.copyrights;
            }

            set
            {
                this.copyrights = value;
            }
        }

        public List<Leg> Legs
        {
            get
            {
                return this.legs;
            }

            set
            {
                this.legs = value;
            }
        }

        public string Summary
        {
            get
            {
                return this.summary;
            }

            set
            {
                this.summary = value;
            }
        }

        public OverviewPolyline OverviewPolyline
        {
            get
            {
                return this.overviewPolyline;
            }

            set
            {
                this.overviewPolyline = value;
            }
        }
    }
}
