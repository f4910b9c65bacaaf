using Renbevio.Common;

namespace Renbevio.IOS.Services
{
    public class IOSTextToSpeechService : ITextToSpeechService
    {
        /// <summary>
        /// No speech members are implemented here.
        /// </summary>
        public IOSTextToSpeechService()
        {
        }
    }
}
