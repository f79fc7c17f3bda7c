/*
 * Holds one process-wide System.Media.SoundPlayer behind a lazily created instance, so every
 * caller that sets SoundLocation and calls Play shares, and overwrites, the same player.
 */
using System.Media;

namespace DrasaRia
{
    public class SoundPlayerUitl
    {
        private static SoundPlayerUitl instance;
        private SoundPlayer _soundPlayer = new SoundPlayer();
        /// <summary>
        /// 设置声音文件完整的路径
        /// </summary>
        public SoundPlayer SoundPlayerObj
        {
            get { return _soundPlayer; }
        }
        public static SoundPlayerUitl GetInstance()
        {
            if (instance == null)
            {
                instance = new SoundPlayerUitl();
            }
            return instance;
        }
    }
}
