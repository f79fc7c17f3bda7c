/*
 * Holds three settable values: a boolean flag and two free-text strings.
 */
namespace DrasaRia.MainMenu
{
    public class ExecuteInfo
    {
        public bool Flag
        {
            get; set;
        }

        /// <summary>
        /// Kept as a plain string, so no time format is checked or parsed here.
        /// </summary>
        public string ExecuteTime
        {
            get; set;
        }

        public string Remark
        {
            get; set;
        }
    }
}
