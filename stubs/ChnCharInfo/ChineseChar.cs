// Stands in for Microsoft's ChnCharInfo library (Microsoft.International.Converters.PinYinConverter,
// not served by NuGet here): ChineseChar gives the pinyin reading, with its tone digit, of the 3755
// common characters of GB2312 level 1. Those are stored in pinyin order, so a table of the GB2312 code
// where each syllable starts (made from a pinyin dictionary) and one tone digit per character suffice.
// Characters outside that set are not supported, as the real class refuses what it doesn't know.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace Microsoft.International.Converters.PinYinConverter
{
    public class ChineseChar
    {
        const int First = 0xB0A1;

        // Hex GB2312 code where each syllable starts, followed by the syllable.
        const string Starts = "B0A1a B0A3ai B0B0an B0B9ang B0BCao B0C5ba B0D7bai B0DFban B0EEbang B0FAbao B1ADbei B1BCben B1C0b"
            + "eng B1C6bi B1DEbian B1EAbiao B1EEbie B1F2bin B1F8bing B2A3bo B2B6bu B2C1ca B2C2cai B2CDcan B2D4c"
            + "ang B2D9cao B2DEce B2E3ceng B2E5cha B2F0chai B2F3chan B2FDchang B3ACchao B3B5che B3BBchen B3C5ch"
            + "eng B3D4chi B3E4chong B3E9chou B3F5chu B4A7chuai B4A8chuan B4AFchuang B4B5chui B4BAchun B4C1chuo"
            + " B4C3ci B4CFcong B4D5cou B4D6cu B4DAcuan B4DDcui B4E5cun B4E8cuo B4EEda B4F4dai B5A2dan B5B1dang"
            + " B5B6dao B5C2de B5C5deng B5CCdi B5DFdian B5EFdiao B5F8die B6A1ding B6AAdiu B6ABdong B6B5dou B6BD"
            + "du B6CBduan B6D1dui B6D5dun B6DEduo B6EAe B6F7en B6F8er B7A2fa B7AAfan B7BBfang B7C6fei B7D2fen "
            + "B7E1feng B7F0fo B7F1fou B7F2fu B8C1ga B8C3gai B8C9gan B8D4gang B8DDgao B8E7ge B8F8gei B8F9gen B8"
            + "FBgeng B9A4gong B9B3gou B9BCgu B9CEgua B9D4guai B9D7guan B9E2guang B9E5gui B9F5gun B9F8guo B9FEh"
            + "a BAA1hai BAA8han BABBhang BABEhao BAC7he BAD9hei BADBhen BADFheng BAE4hong BAEDhou BAF4hu BBA8h"
            + "ua BBB1huai BBB6huan BBC4huang BBD2hui BBE7hun BBEDhuo BBF7ji BCCEjia BCDFjian BDA9jiang BDB6jia"
            + "o BDD2jie BDEDjin BEA3jing BEBCjiong BEBEjiu BECFju BEE8juan BEEFjue BEF9jun BFA6ka BFAAkai BFAF"
            + "kan BFB5kang BFBCkao BFC0ke BFCFken BFD3keng BFD5kong BFD9kou BFDDku BFE4kua BFE9kuai BFEDkuan B"
            + "FEFkuang BFF7kui C0A4kun C0A8kuo C0ACla C0B3lai C0B6lan C0C5lang C0CClao C0D5le C0D7lei C0E2leng"
            + " C0E5li C1A9lia C1AAlian C1B8liang C1C3liao C1D0lie C1D5lin C1E1ling C1EFliu C1FAlong C2A5lou C2"
            + "ABlu C2BFlv C2CDluan C2D3lve C2D5lun C2DCluo C2E8ma C2F1mai C2F7man C3A2mang C3A8mao C3B4me C3B5"
            + "mei C3C5men C3C8meng C3D0mi C3DEmian C3E7miao C3EFmie C3F1min C3F7ming C3FDmiu C3FEmo C4B1mou C4"
            + "B4mu C4C3na C4CAnai C4CFnan C4D2nang C4D3nao C4D8ne C4D9nei C4DBnen C4DCneng C4DDni C4E8nian C4E"
            + "Fniang C4F1niao C4F3nie C4FAnin C4FBning C5A3niu C5A7nong C5ABnu C5AEnv C5AFnuan C5B0nve C5B2nuo"
            + " C5B6o C5B7ou C5BEpa C5C4pai C5CApan C5D2pang C5D7pao C5DEpei C5E7pen C5E9peng C5F7pi C6AApian C"
            + "6AEpiao C6B2pie C6B4pin C6B9ping C6C2po C6CBpu C6DAqi C6FEqia C7A3qian C7B9qiang C7C1qiao C7D0qi"
            + "e C7D5qin C7E0qing C7EDqiong C7EFqiu C7F7qu C8A6quan C8B1que C8B9qun C8BBran C8BFrang C8C4rao C8"
            + "C7re C8C9ren C8D3reng C8D5ri C8D6rong C8E0rou C8E3ru C8EDruan C8EFrui C8F2run C8F4ruo C8F6sa C8F"
            + "9sai C8FDsan C9A3sang C9A6sao C9AAse C9ADsen C9AEseng C9AFsha C9B8shai C9BAshan C9CAshang C9D2sh"
            + "ao C9DDshe C9E9shen C9F9sheng CAA6shi CAD5shou CADFshu CBA2shua CBA4shuai CBA8shuan CBAAshuang C"
            + "BADshui CBB1shun CBB5shuo CBB9si CBC9song CBD1sou CBD5su CBE1suan CBE4sui CBEFsun CBF2suo CBFAta"
            + " CCA5tai CCAEtan CCC0tang CCCDtao CCD8te CCD9teng CCDDti CCECtian CCF4tiao CCF9tie CCFCting CDA8"
            + "tong CDB5tou CDB9tu CDC4tuan CDC6tui CDCCtun CDCFtuo CDDAwa CDE1wai CDE3wan CDF4wang CDFEwei CEC"
            + "1wen CECBweng CECEwo CED7wu CEF4xi CFB9xia CFC6xian CFE0xiang CFF4xiao D0A8xie D0BDxin D0C7xing "
            + "D0D6xiong D0DDxiu D0E6xu D0F9xuan D1A5xue D1ABxun D1B9ya D1C9yan D1EAyang D1FByao D2ACye D2BByi "
            + "D2F0yin D3A2ying D3B4yo D3B5yong D3C4you D3D8yu D4A7yuan D4BByue D4C5yun D4D1za D4D4zai D4DBzan "
            + "D4DFzang D4E2zao D4F0ze D4F4zei D4F5zen D4F6zeng D4FAzha D5AAzhai D5B0zhan D5C1zhang D5D0zhao D5"
            + "DAzhe D5E4zhen D5F4zheng D6A5zhi D6D0zhong D6DBzhou D6E9zhu D7A5zhua D7A7zhuai D7A8zhuan D7AEzhu"
            + "ang D7B5zhui D7BBzhun D7BDzhuo D7C8zi D7D7zong D7DEzou D7E2zu D7EAzuan D7ECzui D7F0zun D7F2zuo";

        // Tone digit (5 = neutral) of each level-1 character, in GB2312 order.
        const string Tones = "5111111223344441113444441241222344441111511112233444442333344411111133444444411133344444411111223333"
            + "4444441111344444444441334112444123333444444444444444444111334444444111311231111141133333441111112222"
            + "2222222223333444444411222233334411222341111211223444442411222222444122112222333411322222334441112222"
            + "3313444412222222441122222222223341122222233334444112231222222223341122222223334444111222341122341122"
            + "2112222314122222223444111122414441441114444412411144412213413344444443411111334444444413344133433344"
            + "4442251113444111222222233444444411133344441444441111144441122222111133444111334444441343444112222333"
            + "4444441344441444111144444111233344444222222244444412233334412222234111122222233444441112222333411112"
            + "3344444111111222344444111111111224344231111222222222222223333333333444444444444444442113444441111133"
            + "3341111113311111113334111111112222224443111411333111111111133344111334444111111113333334444113344134"
            + "1111133444413411111113333444443341123341223444411222222334444444441222222334441122222222222244441123"
            + "3411222131222222222344411122222222233444411222444422224122234444444441122222222333311111223344444444"
            + "4444111224123344444411111111114111141222222222222233234444444444444444444111111223333444441111111111"
            + "1133333333333444444444444444441111113333444111111111123333333333344444411111122222222223344444444411"
            + "1111133334444444341111111111133334444444444331113333334444444411111122333344444444444441114434122222"
            + "2222111114444441133113331113341112444333431111112233444433331113341344111344413444444413112144441111"
            + "2223444113444441134445224222222222333344222223412233344444223343324442232222222233333444444444444444"
            + "4444213222222223344442222234444412222222344444444422222222344122222222223344122222222342222223332233"
            + "4422222333344444444444233333334444442222344412222242222222344441233334552344442223444422222231222233"
            + "4444452222222223334444245222233441222222344444422233333422233344442333332222244122222223444444442233"
            + "3333444444444423444443334422222334453442122223344441123334243414444442222224233322242343344244421113"
            + "3311124421222441122444412234122423411222244412111122222222341111112222223344411441124111223412222222"
            + "2113244443141222233333344111111111122222222222233333444444444144111111111222222333444411112223111122"
            + "2234444444234411122222234111111222233422111222221111111233344122222223441124444422223323334234342223"
            + "4444441242122222223224222223334433344444413411141134134113344411111111321141111111334444444111334451"
            + "1112223444112234444444111111112333244411111234444111111112222222223333334444444444444444444444441333"
            + "4444441111111111122233333333444444444441311341111323443444144411111113444444441334444411341124444444"
            + "4414412223444444133111133331111334441222444441111122222233344441222222233344111122222344222211112222"
            + "3444444112222331224413111112222331222222233334122411122222334121234441221112222334415112341411122222"
            + "3333333441223334444111122222242231333334444444444444112222333411411113444411111112222223333333444444"
            + "4441111141111111111111111122222333444411222222244441111112222222233444444444411111111222333444444111"
            + "1111112334444441111222222223444444441111111144111112222234444111112211134444411111123444444444441112"
            + "2233441122341122224244444411115122222233441411122222222222333334444444444441111222222233334411122222"
            + "2233444112233341444444111111112222222222233333334444444444444444444444444441111111222233334111111222"
            + "2222233441111111333333334111122222223334444441122222222222222323333333444414444444444444441112222222"
            + "2222234444114444444422223344414412211134442344144112333334444442222231114111222234414441123441111133"
            + "3334444444111113344444444113344444412222334441111111113334444111111133444444111111111112222222333333"
            + "3444444444444444444111111334441111112334444411111112223333344444444444131113444111144411144413112122"
            + "2222211111113333544411111341344122233331334441123344444";

        static int[] startCodes;
        static string[] syllables;
        static Encoding gb2312;

        readonly string pinyin;

        public ChineseChar(char ch)
        {
            int index = IndexOf(ch);
            if (index < 0)
                throw new NotSupportedException("Not a supported Chinese character: " + ch);
            Load();
            int code = Code(ch), s = Array.BinarySearch(startCodes, code);
            if (s < 0) s = ~s - 1;
            // Each character gets a single syllable from the table, so a character with several
            // pronunciations yields only one of them here, unlike the real class.
            pinyin = syllables[s].ToUpperInvariant() + Tones[index];
            ChineseCharacter = ch;
        }

        public char ChineseCharacter { get; }

        /// <summary>
        /// Always 1 here, whereas the real class gives the number of readings, which is more than
        /// one for characters with several pronunciations.
        /// </summary>
        public short PinyinCount => 1;

        /// <summary>
        /// Holds only the one reading built in the constructor; the real class lists every reading
        /// of the character.
        /// </summary>
        public ReadOnlyCollection<string> Pinyins => new ReadOnlyCollection<string>(new[] { pinyin });

        /// <summary>
        /// True only for GB2312 level-1 characters. The real class also accepts level 2 and other
        /// characters, which give false here and make the constructor throw NotSupportedException.
        /// </summary>
        public static bool IsValidChar(char ch) => IndexOf(ch) >= 0;

        static void Load()
        {
            if (syllables != null) return;
            var parts = Starts.Split(' ');
            var codes = new int[parts.Length];
            var names = new string[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                codes[i] = Convert.ToInt32(parts[i].Substring(0, 4), 16);
                names[i] = parts[i].Substring(4);
            }
            startCodes = codes;
            syllables = names;
        }

        // Position of the character among the level-1 characters (94 to a row), or -1.
        static int IndexOf(char ch)
        {
            int code = Code(ch);
            if (code < First || code > 0xD7F9 || (code & 0xFF) < 0xA1 || (code & 0xFF) > 0xFE) return -1;
            return ((code >> 8) - 0xB0) * 94 + (code & 0xFF) - 0xA1;
        }

        static int Code(char ch)
        {
            if (ch < 0x80) return -1;
            try
            {
                if (gb2312 == null) gb2312 = Encoding.GetEncoding(936);
                byte[] bytes = gb2312.GetBytes(new[] { ch });
                return bytes.Length == 2 ? (bytes[0] << 8) | bytes[1] : -1;
            }
            catch (ArgumentException)
            {
                return -1;
            }
            catch (NotSupportedException)
            {
                return -1;
            }
        }
    }
}
