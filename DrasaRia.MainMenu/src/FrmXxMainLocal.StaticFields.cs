/*
 * Holds static members shared by every instance of the main form: sound-playback flag values and
 * lock objects.
 */
namespace DrasaRia.MainMenu
{
    public partial class FrmXxMainLocal : BaseForm
    {
        /// <summary>
        /// These values equal the Win32 PlaySound flags for asynchronous playback and for a
        /// file-name sound argument.
        /// </summary>
        public static uint SND_ASYNC = 0x0001;
        public static uint SND_FILENAME = 0x00020000;

        /// <summary>
        /// 提醒锁
        /// </summary>
        private static readonly object lockRemindForm = new object();
        private static readonly object lockTimeTableTick = new object();
        private static readonly object lockRemind = new object();
    }

}
