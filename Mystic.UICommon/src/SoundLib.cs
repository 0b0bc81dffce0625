using System;
using System.IO;
using System.Media;

namespace Mystic.UICommon
{
    public static class SoundLib
    {
        /// <summary>
        /// Plays a .wav file that ships beside the program. A sound the program lacks plays
        /// nothing: under Mono a missing file would throw on the player's own thread and end the
        /// program.
        /// </summary>
        public static void PlaySound(string fileName)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            if (!File.Exists(path)) return;
            try
            {
                new SoundPlayer(path).Play();
            }
            catch (Exception)
            {
            }
        }
    }
}
