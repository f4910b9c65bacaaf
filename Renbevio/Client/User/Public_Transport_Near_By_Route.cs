namespace Renbevio.Client.User {
    using System.Linq;

    /// <summary>
    /// The names the around-me screens read, taken from what the server sends: a nearby line is
    /// seen at its nearest stop, towards the headsign of that stop's first timing. None of these is
    /// a data member, so nothing changes on the wire.
    /// </summary>
    public partial class Public_Transport_Near_By_Route {

        public int Route_Id {
            get {
                return this.Internal_Route_ID;
            }
        }

        public string Route_ShortName {
            get {
                return this.Line;
            }
        }

        Near_By_Route_Stop NearestStop {
            get {
                return this.Stops_Arround == null ? null : this.Stops_Arround.FirstOrDefault();
            }
        }

        public int Stop_ID {
            get {
                return this.NearestStop == null ? 0 : this.NearestStop.Internal_Stop_ID;
            }
        }

        public string Headsign {
            get {
                var timing = this.NearestStop == null || this.NearestStop.Stop_Timig == null ? null : this.NearestStop.Stop_Timig.FirstOrDefault();
                return timing == null ? this.Sign : timing.Headsign;
            }
        }

        public string Direction_Id {
            get {
                return this.NearestStop == null ? this.Direction : this.NearestStop.Shape_ID;
            }
        }

        /// <summary>
        /// The last time estimate of the line at its stop; null while none is known.
        /// </summary>
        public Route_Estimate Ej_Operacion { get; set; }

        /// <summary>
        /// Background colour shown for the line, set when its bus is close.
        /// </summary>
        public string background { get; set; }
    }

    public partial class General_Arround_Object {

        public string Route_ShortName {
            get {
                return this.Route == null ? null : this.Route.Line;
            }
        }

        /// <summary>
        /// Background colour shown for the item, set when its line's bus is close.
        /// </summary>
        public string background { get; set; }

        /// <summary>
        /// A copy of the item, so that later changes to the item do not reach the copy.
        /// </summary>
        public object Clone() {
            return this.MemberwiseClone();
        }
    }
}
