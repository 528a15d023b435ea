namespace App.Resources
{
    internal partial class StringTable
    {
        // Stand-in: the packed text that these accessors decode is hidden and is not part of the
        // project, nor is its decoder. Every slot reads as an empty string.
        private static readonly string[] StringCache = new string[15262];

        private static string DecodeAndCache(int index, int start, int length)
        {
            StringCache[index] = string.Empty;
            return StringCache[index];
        }

        // Accessors that callers use and no table file holds; their place in the packed text is unknown.
        public static string CachedString801() => StringCache[801] ?? DecodeAndCache(801, 0, 0);
        public static string CachedString802() => StringCache[802] ?? DecodeAndCache(802, 0, 0);
        public static string CachedString803() => StringCache[803] ?? DecodeAndCache(803, 0, 0);
        public static string CachedString804() => StringCache[804] ?? DecodeAndCache(804, 0, 0);
        public static string GetString16() => StringCache[16] ?? DecodeAndCache(16, 0, 0);
        public static string GetString70() => StringCache[70] ?? DecodeAndCache(70, 0, 0);
        public static string TextSlot8() => StringCache[8] ?? DecodeAndCache(8, 0, 0);
        public static string TextSlot9() => StringCache[9] ?? DecodeAndCache(9, 0, 0);
    }
}
