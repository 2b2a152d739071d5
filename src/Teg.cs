/*
 * Constants holding inline markup tags: bold and subscript open-close pairs, plus self-closing
 * colour markers.
 */
namespace Elements
{
    public class Teg
    {
        public const string bop = "<B>";
        public const string bcl = "</B>";
        public const string subop = "<SUB>";
        public const string supcl = "</SUB>";
        public const string red = "<TC_RED/>";
        public const string grn = "<TC_GREEN/>";
        public const string orng = "<TC_ORANGE/>";
        public const string gold = "<TC_GOLD/>";
        public const string blu = "<TC_BLUE/>";

    }
}
