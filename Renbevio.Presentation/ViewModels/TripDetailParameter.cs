using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Renbevio.Presentation.ViewModels
{
    /// <summary>
    /// Holds a JSON payload as raw text in jsonObj: the itinerary the trip detail opens on, and
    /// fromSave when it is a saved trip.
    /// </summary>
    public class TripDetailParameter
    {
        private string rt;

        public string jsonObj { get; set; }

        public bool fromSave { get; set; }
    }
}
