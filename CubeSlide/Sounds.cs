/*
 * Plays a sound file through the Windows PlaySound call without blocking, and stops playback by
 * calling it again with no file name.
 */
using System.Runtime.InteropServices; 

namespace CubeSlide
{
    public class Sounds
    {
        public static int SND_PURGE = 0x40;
        public static int SND_ASYNC = 0x1;
        public static int SND_SYNC = 0x0;
        public static int SND_NODEFAULT = 0x2;
        public static int SND_MEMORY = 0x4;
        public static int SND_LOOP = 0x8;
        public static int SND_NOSTOP = 0x10;
        public static int SND_NOWAIT = 0x2000;
        public static int SND_ALIAS = 0x10000;
        public static int SND_ALIAS_ID = 0x110000;
        public static int SND_FILENAME = 0x20000;
        public static int SND_RESOURCE = 0x40004;
         
        [DllImport("WinMM.dll")]
        public static extern bool PlaySound(string fname, int Mod, int flag);
        public static void Play(string fname)
        {
            // Returns at once while the sound plays, stays silent if the file is missing, and
            // skips playback if the device is busy.
            PlaySound(fname, 0, SND_ASYNC | SND_NODEFAULT | SND_FILENAME | SND_NOWAIT);
        }
        public static void Stop()
        {
            // A null name stops whatever sound is currently playing.
            PlaySound(null, 0, SND_PURGE);
        }
    }
}
