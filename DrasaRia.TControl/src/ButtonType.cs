/*
 * Selects the plus button, the minus button, or both buttons.
 */
namespace DrasaRia.TControl
{
    public enum ButtonType
    {
        Add,
        Subtract,
        /// <summary>加、减两个按钮都显示（UCNumTextBox）。</summary>
        Both,
        /// <summary>按下的是加号，与 Add 同值。</summary>
        Up = Add
    }
}
