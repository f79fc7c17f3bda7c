// Stands in for the NPinyin library (not served by NuGet here): GetPinyin gives the lower-case
// pinyin, without tone, of a common Chinese character, reading it from the ChnCharInfo stand-in's
// table; any other character comes back as it is, as NPinyin does.
using Microsoft.International.Converters.PinYinConverter;

namespace NPinyin
{
    public static class Pinyin
    {
        public static string GetPinyin(char ch)
        {
            if (!ChineseChar.IsValidChar(ch))
                return ch.ToString();
            string py = new ChineseChar(ch).Pinyins[0];
            return py.Substring(0, py.Length - 1).ToLowerInvariant();
        }
    }
}
