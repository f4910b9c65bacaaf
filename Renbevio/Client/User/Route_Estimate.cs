namespace Renbevio.Client.User {

    /// <summary>
    /// When the next bus of a line reaches a stop: minutes and metres as invariant-culture numbers.
    /// </summary>
    public class Route_Estimate {

        public string Route_ShortName { get; set; }

        public string Headsign { get; set; }

        public string Distance_To_Stop { get; set; }

        public string Time_To_Stop { get; set; }
    }
}
