/*
 * Event data that pairs a text value with a ButtonType.
 */
namespace Extensions
{
    using System;
    using System.Windows.Forms;

    public class TextValueArgs : EventArgs
    {
        public string TextValue { get; set; }
        public DrasaRia.TControl.ButtonType ButtonType { get; set; }
    }
}
