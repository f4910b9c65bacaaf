/*
 * Speaks text aloud through one AVSpeechSynthesizer kept for the service's lifetime. The returned
 * task is already complete, so awaiting it does not wait for the speech to end.
 */
using System.Threading.Tasks;
using AVFoundation;
using Renbevio.Common;

namespace Renbevio.IOS.Services
{
    public class IOSTextToSpeechService : ITextToSpeechService
    {
        readonly AVSpeechSynthesizer _synthesizer = new AVSpeechSynthesizer();

        public IOSTextToSpeechService()
        {
        }

        /// <summary>
        /// Speaks the text with the device's voice.
        /// </summary>
        public Task Speak(string text)
        {
            _synthesizer.SpeakUtterance(new AVSpeechUtterance(text));
            return Task.CompletedTask;
        }
    }
}
