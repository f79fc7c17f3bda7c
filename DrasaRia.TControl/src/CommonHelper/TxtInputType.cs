namespace CommonHelper
{
    /// <summary>
    /// 文本框允许输入的内容（UCTextBox、UITextBox、UCNumTextBox 的 InputType）。
    /// </summary>
    public enum TxtInputType
    {
        /// <summary>不限制（有 RegexPattern 时按它校验）。</summary>
        NotControl,
        /// <summary>只允许数字。</summary>
        NumOnly,
        /// <summary>非负数，最多 DecLength 位小数。</summary>
        Number,
        /// <summary>可为负的数，最多 DecLength 位小数。</summary>
        NumDecimalNegative,
        /// <summary>比率：非负数，最多 DecLength 位小数。</summary>
        Rate,
        /// <summary>金额上限等：非负数，最多 DecLength 位小数，不超过 MaxValue。</summary>
        数字台大1_2
    }
}
