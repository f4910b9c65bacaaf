using ISR_Transit_TripReader;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Renbevio.Presentation.ViewModels
{
    /// <summary>
    /// Holds a JSON payload as raw text in jsonObj.
    /// </summary>
    public class TempModel
    {
        private string rt;

        public string jsonObj { get; set; }
    }
}
