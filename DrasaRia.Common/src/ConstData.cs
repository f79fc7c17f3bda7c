namespace DrasaRia.Common
{
    public static class ConstData
    {
        /// <summary>
        /// Keys of the IsColumnDisplay setting that FrmColumnDisplay edits; the item query reads key 0.
        /// </summary>
        public static class ColumnType
        {
            public const int Item = 0;
        }
    }
}
