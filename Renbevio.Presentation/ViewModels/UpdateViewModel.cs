namespace Renbevio.Presentation.ViewModels
{
    /// <summary>
    /// The next bus of a line at one of its stops.
    /// </summary>
    public class UpdateViewModel
    {
        public string BusNo { set; get; }

        public string PlateNo { set; get; }

        public string StopNo { set; get; }

        public string StopName { set; get; }

        public string DestType { set; get; }

        public double Latitude { set; get; }

        public double Longitude { set; get; }

        /// <summary>
        /// The minutes left, as the server counts them.
        /// </summary>
        public string CurrentStatus { set; get; }

        public string Directions { set; get; }
    }
}
