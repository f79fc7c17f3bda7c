namespace DrasaRia.Common
{
    public enum FallDB
    {
        /// <summary>
        /// None=0 means neither the before nor the after stage.
        /// </summary>
        None=0,
        /// <summary>
        /// before telegram has been sent to the database
        /// </summary>
        Before=1, 
        /// <summary>
        ///after telegram has been sent to the database
        /// </summary>
        After=2
    }
}
