/*
 * Plain data holders with no behavior. One holds a string and two string lists as auto-properties;
 * the other two hold string lists in public fields, with the last field a single string in one and
 * a list in the other.
 */
using System.Collections.Generic;

namespace DrasaRia.MainMenu.CommonFile
{
    internal class AIRecognizeProductSKU
    {
        public string ctg { get; set; }

        public IList<string> top5 { get; set; }

        public IList<string> feature { get; set; }
    }

    internal class AIAddProductSKU
    {
        public List<string> cat;

        public List<string> sim;

        public string feature;
    }

    internal class AIAddProductSKUList
    {
        public List<string> cat;

        public List<string> sim;

        public List<string> feature;
    }
}
