/*
 * Holds a route's overview path as one points string, stored exactly as assigned, with no
 * decoding.
 */
using Newtonsoft.Json;

namespace Renbevio.Common.Google
{
    public class OverviewPolyline
    {
        private string points;

        public string Points
        {
            get
            {
                return this.points;
            }

            set
            {
                this.points = value;
            }
        }
    }
}
