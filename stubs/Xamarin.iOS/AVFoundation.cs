// Stand-in for Xamarin.iOS AVFoundation: only the members Renbevio's iOS code uses; the device and its screen are simulated.
using System;
using Foundation;

namespace AVFoundation
{
    public class AVSpeechUtterance : NSObject
    {
        public AVSpeechUtterance(string speechString)
        {
        }
    }

    /// <summary>
    /// Speech output: nothing is heard here.
    /// </summary>
    public class AVSpeechSynthesizer : NSObject
    {
        public void SpeakUtterance(AVSpeechUtterance utterance)
        {
            if (utterance == null)
            {
                throw new ArgumentNullException(nameof(utterance));
            }
        }
    }
}
