// Stand-in for Xamarin.iOS AudioToolbox: only the members Renbevio's iOS code uses; the device and its screen are simulated.
using System.Collections.Generic;

namespace AudioToolbox
{
    /// <summary>
    /// A system sound: nothing is played here; each sound played is counted.
    /// </summary>
    public class SystemSound
    {
        private static readonly List<uint> Played = new List<uint>();

        public SystemSound(uint soundId)
        {
            SoundId = soundId;
        }

        public static SystemSound Vibrate { get; } = new SystemSound(4095);

        public uint SoundId { get; }

        /// <summary>
        /// For a host: the ids of the sounds played, oldest first.
        /// </summary>
        public static IReadOnlyList<uint> PlayedSounds
        {
            get
            {
                lock (Played)
                {
                    return Played.ToArray();
                }
            }
        }

        public void PlaySystemSound()
        {
            lock (Played)
            {
                Played.Add(SoundId);
            }
        }

        public void PlayAlertSound()
        {
            PlaySystemSound();
        }
    }
}
