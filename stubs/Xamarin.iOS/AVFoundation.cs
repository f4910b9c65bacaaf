// Stand-in for Xamarin.iOS AVFoundation: only the members Renbevio's iOS code uses; the device and its screen are simulated.
using System;
using System.Collections.Generic;
using Foundation;

namespace AVFoundation
{
    public class AVSpeechSynthesisVoice : NSObject
    {
        private AVSpeechSynthesisVoice(string language)
        {
            Language = language;
        }

        public static AVSpeechSynthesisVoice FromLanguage(string language)
        {
            return string.IsNullOrEmpty(language) ? null : new AVSpeechSynthesisVoice(language);
        }

        public string Language { get; }
    }

    public class AVSpeechUtterance : NSObject
    {
        public AVSpeechUtterance(string speechString)
        {
            SpeechString = speechString;
        }

        public static AVSpeechUtterance FromString(string speechString)
        {
            return new AVSpeechUtterance(speechString);
        }

        public string SpeechString { get; }

        public AVSpeechSynthesisVoice Voice { get; set; }

        public float Rate { get; set; } = 0.5f;
    }

    /// <summary>
    /// Speech output: nothing is heard here; each utterance spoken is kept.
    /// </summary>
    public class AVSpeechSynthesizer : NSObject
    {
        private static readonly List<AVSpeechUtterance> Spoken = new List<AVSpeechUtterance>();

        /// <summary>
        /// For a host: every utterance any synthesizer spoke, oldest first.
        /// </summary>
        public static IReadOnlyList<AVSpeechUtterance> SpokenUtterances
        {
            get
            {
                lock (Spoken)
                {
                    return Spoken.ToArray();
                }
            }
        }

        public bool Speaking => false;

        public void SpeakUtterance(AVSpeechUtterance utterance)
        {
            if (utterance == null)
            {
                throw new ArgumentNullException(nameof(utterance));
            }

            lock (Spoken)
            {
                Spoken.Add(utterance);
            }
        }
    }
}
