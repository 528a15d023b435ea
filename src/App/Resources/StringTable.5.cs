namespace App.Resources {
    internal partial class StringTable {
        /// <summary>
        /// Each accessor returns the text held in its StringCache slot. Only when that slot is null
        /// does it call DecodeAndCache with the same index, a start offset into the packed text
        /// data and a length. Because the test uses the null-coalescing operator, a slot that
        /// already holds an empty string counts as filled and is returned unchanged. The accessors
        /// in this run cover indexes 7118 to 7503 with no gaps, which is 386 texts.
        /// </summary>
        public static string LookupString7118() => StringCache[7118] ?? DecodeAndCache(7118, 98820, 7);

        /// <summary>
        /// The entries sit back to back in the packed data. Each start offset is the previous start
        /// plus the previous length, so 98820 + 7 gives the 98827 used here. If one length is
        /// changed, every later offset in this run must shift by the same amount. Otherwise a text
        /// would start inside its neighbour or leave a gap.
        /// </summary>
        public static string LookupString7119() => StringCache[7119] ?? DecodeAndCache(7119, 98827, 7);

        public static string LookupString7120() => StringCache[7120] ?? DecodeAndCache(7120, 98834, 7);

        public static string LookupString7121() => StringCache[7121] ?? DecodeAndCache(7121, 98841, 7);

        public static string LookupString7122() => StringCache[7122] ?? DecodeAndCache(7122, 98848, 7);

        public static string LookupString7123() => StringCache[7123] ?? DecodeAndCache(7123, 98855, 7);

        /// <summary>
        /// This is the first entry longer than 7. The next start follows from it: 98862 + 13 =
        /// 98875, which is where 7125 begins.
        /// </summary>
        public static string LookupString7124() => StringCache[7124] ?? DecodeAndCache(7124, 98862, 13);

        public static string LookupString7125() => StringCache[7125] ?? DecodeAndCache(7125, 98875, 7);

        /// <summary>
        /// Here 98882 + 10 = 98892, the start of 7127. The lengths in this run are not all equal,
        /// so no offset can be computed as the index times a fixed width.
        /// </summary>
        public static string LookupString7126() => StringCache[7126] ?? DecodeAndCache(7126, 98882, 10);

        public static string LookupString7127() => StringCache[7127] ?? DecodeAndCache(7127, 98892, 7);

        /// <summary>
        /// An 8-long entry moves the chain by one more than the usual 7: 98899 + 8 = 98907 for
        /// 7129.
        /// </summary>
        public static string LookupString7128() => StringCache[7128] ?? DecodeAndCache(7128, 98899, 8);

        public static string LookupString7129() => StringCache[7129] ?? DecodeAndCache(7129, 98907, 7);

        public static string LookupString7130() => StringCache[7130] ?? DecodeAndCache(7130, 98914, 7);

        public static string LookupString7131() => StringCache[7131] ?? DecodeAndCache(7131, 98921, 7);

        public static string LookupString7132() => StringCache[7132] ?? DecodeAndCache(7132, 98928, 8);

        public static string LookupString7133() => StringCache[7133] ?? DecodeAndCache(7133, 98936, 7);

        public static string LookupString7134() => StringCache[7134] ?? DecodeAndCache(7134, 98943, 7);

        public static string LookupString7135() => StringCache[7135] ?? DecodeAndCache(7135, 98950, 7);

        public static string LookupString7136() => StringCache[7136] ?? DecodeAndCache(7136, 98957, 8);

        public static string LookupString7137() => StringCache[7137] ?? DecodeAndCache(7137, 98965, 7);

        public static string LookupString7138() => StringCache[7138] ?? DecodeAndCache(7138, 98972, 7);

        public static string LookupString7139() => StringCache[7139] ?? DecodeAndCache(7139, 98979, 8);

        public static string LookupString7140() => StringCache[7140] ?? DecodeAndCache(7140, 98987, 7);

        public static string LookupString7141() => StringCache[7141] ?? DecodeAndCache(7141, 98994, 8);

        public static string LookupString7142() => StringCache[7142] ?? DecodeAndCache(7142, 99002, 7);

        public static string LookupString7143() => StringCache[7143] ?? DecodeAndCache(7143, 99009, 8);

        public static string LookupString7144() => StringCache[7144] ?? DecodeAndCache(7144, 99017, 7);

        public static string LookupString7145() => StringCache[7145] ?? DecodeAndCache(7145, 99024, 10);

        public static string LookupString7146() => StringCache[7146] ?? DecodeAndCache(7146, 99034, 7);

        public static string LookupString7147() => StringCache[7147] ?? DecodeAndCache(7147, 99041, 7);

        public static string LookupString7148() => StringCache[7148] ?? DecodeAndCache(7148, 99048, 7);

        public static string LookupString7149() => StringCache[7149] ?? DecodeAndCache(7149, 99055, 8);

        public static string LookupString7150() => StringCache[7150] ?? DecodeAndCache(7150, 99063, 7);

        public static string LookupString7151() => StringCache[7151] ?? DecodeAndCache(7151, 99070, 10);

        public static string LookupString7152() => StringCache[7152] ?? DecodeAndCache(7152, 99080, 7);

        public static string LookupString7153() => StringCache[7153] ?? DecodeAndCache(7153, 99087, 10);

        public static string LookupString7154() => StringCache[7154] ?? DecodeAndCache(7154, 99097, 7);

        public static string LookupString7155() => StringCache[7155] ?? DecodeAndCache(7155, 99104, 8);

        public static string LookupString7156() => StringCache[7156] ?? DecodeAndCache(7156, 99112, 7);

        public static string LookupString7157() => StringCache[7157] ?? DecodeAndCache(7157, 99119, 7);

        public static string LookupString7158() => StringCache[7158] ?? DecodeAndCache(7158, 99126, 7);

        public static string LookupString7159() => StringCache[7159] ?? DecodeAndCache(7159, 99133, 7);

        public static string LookupString7160() => StringCache[7160] ?? DecodeAndCache(7160, 99140, 7);

        public static string LookupString7161() => StringCache[7161] ?? DecodeAndCache(7161, 99147, 10);

        public static string LookupString7162() => StringCache[7162] ?? DecodeAndCache(7162, 99157, 7);

        public static string LookupString7163() => StringCache[7163] ?? DecodeAndCache(7163, 99164, 7);

        public static string LookupString7164() => StringCache[7164] ?? DecodeAndCache(7164, 99171, 7);

        public static string LookupString7165() => StringCache[7165] ?? DecodeAndCache(7165, 99178, 7);

        public static string LookupString7166() => StringCache[7166] ?? DecodeAndCache(7166, 99185, 7);

        public static string LookupString7167() => StringCache[7167] ?? DecodeAndCache(7167, 99192, 7);

        public static string LookupString7168() => StringCache[7168] ?? DecodeAndCache(7168, 99199, 7);

        public static string LookupString7169() => StringCache[7169] ?? DecodeAndCache(7169, 99206, 13);

        public static string LookupString7170() => StringCache[7170] ?? DecodeAndCache(7170, 99219, 7);

        public static string LookupString7171() => StringCache[7171] ?? DecodeAndCache(7171, 99226, 10);

        public static string LookupString7172() => StringCache[7172] ?? DecodeAndCache(7172, 99236, 7);

        public static string LookupString7173() => StringCache[7173] ?? DecodeAndCache(7173, 99243, 7);

        public static string LookupString7174() => StringCache[7174] ?? DecodeAndCache(7174, 99250, 7);

        /// <summary>
        /// Here 99257 + 19 = 99276, where 7176 starts. Any length can occur, so each offset must be
        /// read from the entry before it.
        /// </summary>
        public static string LookupString7175() => StringCache[7175] ?? DecodeAndCache(7175, 99257, 19);

        public static string LookupString7176() => StringCache[7176] ?? DecodeAndCache(7176, 99276, 7);

        public static string LookupString7177() => StringCache[7177] ?? DecodeAndCache(7177, 99283, 13);

        public static string LookupString7178() => StringCache[7178] ?? DecodeAndCache(7178, 99296, 7);

        public static string LookupString7179() => StringCache[7179] ?? DecodeAndCache(7179, 99303, 10);

        public static string LookupString7180() => StringCache[7180] ?? DecodeAndCache(7180, 99313, 7);

        /// <summary>
        /// This is the shortest length in this run. The next start is 99320 + 4 = 99324, used by
        /// 7182.
        /// </summary>
        public static string LookupString7181() => StringCache[7181] ?? DecodeAndCache(7181, 99320, 4);

        public static string LookupString7182() => StringCache[7182] ?? DecodeAndCache(7182, 99324, 7);

        public static string LookupString7183() => StringCache[7183] ?? DecodeAndCache(7183, 99331, 13);

        public static string LookupString7184() => StringCache[7184] ?? DecodeAndCache(7184, 99344, 7);

        public static string LookupString7185() => StringCache[7185] ?? DecodeAndCache(7185, 99351, 10);

        public static string LookupString7186() => StringCache[7186] ?? DecodeAndCache(7186, 99361, 7);

        public static string LookupString7187() => StringCache[7187] ?? DecodeAndCache(7187, 99368, 4);

        public static string LookupString7188() => StringCache[7188] ?? DecodeAndCache(7188, 99372, 7);

        public static string LookupString7189() => StringCache[7189] ?? DecodeAndCache(7189, 99379, 7);

        public static string LookupString7190() => StringCache[7190] ?? DecodeAndCache(7190, 99386, 8);

        public static string LookupString7191() => StringCache[7191] ?? DecodeAndCache(7191, 99394, 7);

        public static string LookupString7192() => StringCache[7192] ?? DecodeAndCache(7192, 99401, 10);

        public static string LookupString7193() => StringCache[7193] ?? DecodeAndCache(7193, 99411, 7);

        public static string LookupString7194() => StringCache[7194] ?? DecodeAndCache(7194, 99418, 7);

        public static string LookupString7195() => StringCache[7195] ?? DecodeAndCache(7195, 99425, 7);

        public static string LookupString7196() => StringCache[7196] ?? DecodeAndCache(7196, 99432, 10);

        public static string LookupString7197() => StringCache[7197] ?? DecodeAndCache(7197, 99442, 7);

        public static string LookupString7198() => StringCache[7198] ?? DecodeAndCache(7198, 99449, 4);

        public static string LookupString7199() => StringCache[7199] ?? DecodeAndCache(7199, 99453, 7);

        public static string LookupString7200() => StringCache[7200] ?? DecodeAndCache(7200, 99460, 7);

        public static string LookupString7201() => StringCache[7201] ?? DecodeAndCache(7201, 99467, 7);

        /// <summary>
        /// Here 99474 + 18 = 99492, the start of 7203.
        /// </summary>
        public static string LookupString7202() => StringCache[7202] ?? DecodeAndCache(7202, 99474, 18);

        public static string LookupString7203() => StringCache[7203] ?? DecodeAndCache(7203, 99492, 7);

        public static string LookupString7204() => StringCache[7204] ?? DecodeAndCache(7204, 99499, 10);

        public static string LookupString7205() => StringCache[7205] ?? DecodeAndCache(7205, 99509, 7);

        public static string LookupString7206() => StringCache[7206] ?? DecodeAndCache(7206, 99516, 7);

        public static string LookupString7207() => StringCache[7207] ?? DecodeAndCache(7207, 99523, 7);

        public static string LookupString7208() => StringCache[7208] ?? DecodeAndCache(7208, 99530, 7);

        public static string LookupString7209() => StringCache[7209] ?? DecodeAndCache(7209, 99537, 7);

        public static string LookupString7210() => StringCache[7210] ?? DecodeAndCache(7210, 99544, 7);

        public static string LookupString7211() => StringCache[7211] ?? DecodeAndCache(7211, 99551, 7);

        public static string LookupString7212() => StringCache[7212] ?? DecodeAndCache(7212, 99558, 7);

        public static string LookupString7213() => StringCache[7213] ?? DecodeAndCache(7213, 99565, 7);

        public static string LookupString7214() => StringCache[7214] ?? DecodeAndCache(7214, 99572, 18);

        public static string LookupString7215() => StringCache[7215] ?? DecodeAndCache(7215, 99590, 7);

        public static string LookupString7216() => StringCache[7216] ?? DecodeAndCache(7216, 99597, 7);

        public static string LookupString7217() => StringCache[7217] ?? DecodeAndCache(7217, 99604, 7);

        public static string LookupString7218() => StringCache[7218] ?? DecodeAndCache(7218, 99611, 7);

        public static string LookupString7219() => StringCache[7219] ?? DecodeAndCache(7219, 99618, 7);

        public static string LookupString7220() => StringCache[7220] ?? DecodeAndCache(7220, 99625, 7);

        public static string LookupString7221() => StringCache[7221] ?? DecodeAndCache(7221, 99632, 13);

        public static string LookupString7222() => StringCache[7222] ?? DecodeAndCache(7222, 99645, 7);

        public static string LookupString7223() => StringCache[7223] ?? DecodeAndCache(7223, 99652, 7);

        public static string LookupString7224() => StringCache[7224] ?? DecodeAndCache(7224, 99659, 7);

        public static string LookupString7225() => StringCache[7225] ?? DecodeAndCache(7225, 99666, 7);

        public static string LookupString7226() => StringCache[7226] ?? DecodeAndCache(7226, 99673, 7);

        public static string LookupString7227() => StringCache[7227] ?? DecodeAndCache(7227, 99680, 8);

        public static string LookupString7228() => StringCache[7228] ?? DecodeAndCache(7228, 99688, 7);

        public static string LookupString7229() => StringCache[7229] ?? DecodeAndCache(7229, 99695, 10);

        public static string LookupString7230() => StringCache[7230] ?? DecodeAndCache(7230, 99705, 7);

        public static string LookupString7231() => StringCache[7231] ?? DecodeAndCache(7231, 99712, 8);

        public static string LookupString7232() => StringCache[7232] ?? DecodeAndCache(7232, 99720, 7);

        public static string LookupString7233() => StringCache[7233] ?? DecodeAndCache(7233, 99727, 7);

        public static string LookupString7234() => StringCache[7234] ?? DecodeAndCache(7234, 99734, 7);

        public static string LookupString7235() => StringCache[7235] ?? DecodeAndCache(7235, 99741, 13);

        public static string LookupString7236() => StringCache[7236] ?? DecodeAndCache(7236, 99754, 7);

        public static string LookupString7237() => StringCache[7237] ?? DecodeAndCache(7237, 99761, 7);

        public static string LookupString7238() => StringCache[7238] ?? DecodeAndCache(7238, 99768, 7);

        public static string LookupString7239() => StringCache[7239] ?? DecodeAndCache(7239, 99775, 7);

        public static string LookupString7240() => StringCache[7240] ?? DecodeAndCache(7240, 99782, 7);

        public static string LookupString7241() => StringCache[7241] ?? DecodeAndCache(7241, 99789, 10);

        public static string LookupString7242() => StringCache[7242] ?? DecodeAndCache(7242, 99799, 7);

        public static string LookupString7243() => StringCache[7243] ?? DecodeAndCache(7243, 99806, 8);

        public static string LookupString7244() => StringCache[7244] ?? DecodeAndCache(7244, 99814, 7);

        public static string LookupString7245() => StringCache[7245] ?? DecodeAndCache(7245, 99821, 7);

        public static string LookupString7246() => StringCache[7246] ?? DecodeAndCache(7246, 99828, 7);

        public static string LookupString7247() => StringCache[7247] ?? DecodeAndCache(7247, 99835, 15);

        public static string LookupString7248() => StringCache[7248] ?? DecodeAndCache(7248, 99850, 7);

        /// <summary>
        /// Here 99857 + 21 = 99878, where 7250 starts.
        /// </summary>
        public static string LookupString7249() => StringCache[7249] ?? DecodeAndCache(7249, 99857, 21);

        public static string LookupString7250() => StringCache[7250] ?? DecodeAndCache(7250, 99878, 7);

        public static string LookupString7251() => StringCache[7251] ?? DecodeAndCache(7251, 99885, 7);

        public static string LookupString7252() => StringCache[7252] ?? DecodeAndCache(7252, 99892, 7);

        public static string LookupString7253() => StringCache[7253] ?? DecodeAndCache(7253, 99899, 18);

        public static string LookupString7254() => StringCache[7254] ?? DecodeAndCache(7254, 99917, 7);

        public static string LookupString7255() => StringCache[7255] ?? DecodeAndCache(7255, 99924, 4);

        public static string LookupString7256() => StringCache[7256] ?? DecodeAndCache(7256, 99928, 7);

        public static string LookupString7257() => StringCache[7257] ?? DecodeAndCache(7257, 99935, 7);

        public static string LookupString7258() => StringCache[7258] ?? DecodeAndCache(7258, 99942, 7);

        public static string LookupString7259() => StringCache[7259] ?? DecodeAndCache(7259, 99949, 7);

        public static string LookupString7260() => StringCache[7260] ?? DecodeAndCache(7260, 99956, 7);

        public static string LookupString7261() => StringCache[7261] ?? DecodeAndCache(7261, 99963, 7);

        public static string LookupString7262() => StringCache[7262] ?? DecodeAndCache(7262, 99970, 7);

        public static string LookupString7263() => StringCache[7263] ?? DecodeAndCache(7263, 99977, 7);

        public static string LookupString7264() => StringCache[7264] ?? DecodeAndCache(7264, 99984, 7);

        /// <summary>
        /// The chain crosses 100000 here, since 99991 + 15 = 100006 for 7266. From this entry on,
        /// the offsets have six digits but stay far inside the int range.
        /// </summary>
        public static string LookupString7265() => StringCache[7265] ?? DecodeAndCache(7265, 99991, 15);

        public static string LookupString7266() => StringCache[7266] ?? DecodeAndCache(7266, 100006, 7);

        public static string LookupString7267() => StringCache[7267] ?? DecodeAndCache(7267, 100013, 8);

        public static string LookupString7268() => StringCache[7268] ?? DecodeAndCache(7268, 100021, 7);

        public static string LookupString7269() => StringCache[7269] ?? DecodeAndCache(7269, 100028, 7);

        public static string LookupString7270() => StringCache[7270] ?? DecodeAndCache(7270, 100035, 7);

        public static string LookupString7271() => StringCache[7271] ?? DecodeAndCache(7271, 100042, 13);

        public static string LookupString7272() => StringCache[7272] ?? DecodeAndCache(7272, 100055, 7);

        public static string LookupString7273() => StringCache[7273] ?? DecodeAndCache(7273, 100062, 7);

        public static string LookupString7274() => StringCache[7274] ?? DecodeAndCache(7274, 100069, 8);

        public static string LookupString7275() => StringCache[7275] ?? DecodeAndCache(7275, 100077, 7);

        public static string LookupString7276() => StringCache[7276] ?? DecodeAndCache(7276, 100084, 18);

        public static string LookupString7277() => StringCache[7277] ?? DecodeAndCache(7277, 100102, 7);

        public static string LookupString7278() => StringCache[7278] ?? DecodeAndCache(7278, 100109, 10);

        public static string LookupString7279() => StringCache[7279] ?? DecodeAndCache(7279, 100119, 7);

        public static string LookupString7280() => StringCache[7280] ?? DecodeAndCache(7280, 100126, 7);

        public static string LookupString7281() => StringCache[7281] ?? DecodeAndCache(7281, 100133, 7);

        public static string LookupString7282() => StringCache[7282] ?? DecodeAndCache(7282, 100140, 7);

        public static string LookupString7283() => StringCache[7283] ?? DecodeAndCache(7283, 100147, 7);

        public static string LookupString7284() => StringCache[7284] ?? DecodeAndCache(7284, 100154, 7);

        public static string LookupString7285() => StringCache[7285] ?? DecodeAndCache(7285, 100161, 7);

        public static string LookupString7286() => StringCache[7286] ?? DecodeAndCache(7286, 100168, 10);

        public static string LookupString7287() => StringCache[7287] ?? DecodeAndCache(7287, 100178, 7);

        public static string LookupString7288() => StringCache[7288] ?? DecodeAndCache(7288, 100185, 18);

        public static string LookupString7289() => StringCache[7289] ?? DecodeAndCache(7289, 100203, 7);

        public static string LookupString7290() => StringCache[7290] ?? DecodeAndCache(7290, 100210, 18);

        public static string LookupString7291() => StringCache[7291] ?? DecodeAndCache(7291, 100228, 7);

        public static string LookupString7292() => StringCache[7292] ?? DecodeAndCache(7292, 100235, 13);

        public static string LookupString7293() => StringCache[7293] ?? DecodeAndCache(7293, 100248, 7);

        public static string LookupString7294() => StringCache[7294] ?? DecodeAndCache(7294, 100255, 8);

        public static string LookupString7295() => StringCache[7295] ?? DecodeAndCache(7295, 100263, 7);

        public static string LookupString7296() => StringCache[7296] ?? DecodeAndCache(7296, 100270, 7);

        public static string LookupString7297() => StringCache[7297] ?? DecodeAndCache(7297, 100277, 7);

        public static string LookupString7298() => StringCache[7298] ?? DecodeAndCache(7298, 100284, 10);

        public static string LookupString7299() => StringCache[7299] ?? DecodeAndCache(7299, 100294, 7);

        public static string LookupString7300() => StringCache[7300] ?? DecodeAndCache(7300, 100301, 18);

        public static string LookupString7301() => StringCache[7301] ?? DecodeAndCache(7301, 100319, 7);

        public static string LookupString7302() => StringCache[7302] ?? DecodeAndCache(7302, 100326, 15);

        public static string LookupString7303() => StringCache[7303] ?? DecodeAndCache(7303, 100341, 7);

        public static string LookupString7304() => StringCache[7304] ?? DecodeAndCache(7304, 100348, 21);

        public static string LookupString7305() => StringCache[7305] ?? DecodeAndCache(7305, 100369, 7);

        public static string LookupString7306() => StringCache[7306] ?? DecodeAndCache(7306, 100376, 21);

        public static string LookupString7307() => StringCache[7307] ?? DecodeAndCache(7307, 100397, 7);

        public static string LookupString7308() => StringCache[7308] ?? DecodeAndCache(7308, 100404, 19);

        public static string LookupString7309() => StringCache[7309] ?? DecodeAndCache(7309, 100423, 7);

        public static string LookupString7310() => StringCache[7310] ?? DecodeAndCache(7310, 100430, 7);

        public static string LookupString7311() => StringCache[7311] ?? DecodeAndCache(7311, 100437, 7);

        public static string LookupString7312() => StringCache[7312] ?? DecodeAndCache(7312, 100444, 10);

        public static string LookupString7313() => StringCache[7313] ?? DecodeAndCache(7313, 100454, 7);

        /// <summary>
        /// Here 100461 + 24 = 100485, the start of 7315.
        /// </summary>
        public static string LookupString7314() => StringCache[7314] ?? DecodeAndCache(7314, 100461, 24);

        public static string LookupString7315() => StringCache[7315] ?? DecodeAndCache(7315, 100485, 7);

        public static string LookupString7316() => StringCache[7316] ?? DecodeAndCache(7316, 100492, 10);

        public static string LookupString7317() => StringCache[7317] ?? DecodeAndCache(7317, 100502, 7);

        public static string LookupString7318() => StringCache[7318] ?? DecodeAndCache(7318, 100509, 18);

        public static string LookupString7319() => StringCache[7319] ?? DecodeAndCache(7319, 100527, 7);

        public static string LookupString7320() => StringCache[7320] ?? DecodeAndCache(7320, 100534, 21);

        public static string LookupString7321() => StringCache[7321] ?? DecodeAndCache(7321, 100555, 7);

        public static string LookupString7322() => StringCache[7322] ?? DecodeAndCache(7322, 100562, 10);

        public static string LookupString7323() => StringCache[7323] ?? DecodeAndCache(7323, 100572, 7);

        public static string LookupString7324() => StringCache[7324] ?? DecodeAndCache(7324, 100579, 21);

        public static string LookupString7325() => StringCache[7325] ?? DecodeAndCache(7325, 100600, 7);

        public static string LookupString7326() => StringCache[7326] ?? DecodeAndCache(7326, 100607, 7);

        public static string LookupString7327() => StringCache[7327] ?? DecodeAndCache(7327, 100614, 7);

        public static string LookupString7328() => StringCache[7328] ?? DecodeAndCache(7328, 100621, 10);

        public static string LookupString7329() => StringCache[7329] ?? DecodeAndCache(7329, 100631, 7);

        public static string LookupString7330() => StringCache[7330] ?? DecodeAndCache(7330, 100638, 10);

        public static string LookupString7331() => StringCache[7331] ?? DecodeAndCache(7331, 100648, 7);

        public static string LookupString7332() => StringCache[7332] ?? DecodeAndCache(7332, 100655, 7);

        public static string LookupString7333() => StringCache[7333] ?? DecodeAndCache(7333, 100662, 7);

        public static string LookupString7334() => StringCache[7334] ?? DecodeAndCache(7334, 100669, 19);

        public static string LookupString7335() => StringCache[7335] ?? DecodeAndCache(7335, 100688, 7);

        public static string LookupString7336() => StringCache[7336] ?? DecodeAndCache(7336, 100695, 18);

        public static string LookupString7337() => StringCache[7337] ?? DecodeAndCache(7337, 100713, 7);

        public static string LookupString7338() => StringCache[7338] ?? DecodeAndCache(7338, 100720, 10);

        public static string LookupString7339() => StringCache[7339] ?? DecodeAndCache(7339, 100730, 7);

        public static string LookupString7340() => StringCache[7340] ?? DecodeAndCache(7340, 100737, 10);

        public static string LookupString7341() => StringCache[7341] ?? DecodeAndCache(7341, 100747, 7);

        public static string LookupString7342() => StringCache[7342] ?? DecodeAndCache(7342, 100754, 18);

        public static string LookupString7343() => StringCache[7343] ?? DecodeAndCache(7343, 100772, 7);

        public static string LookupString7344() => StringCache[7344] ?? DecodeAndCache(7344, 100779, 13);

        public static string LookupString7345() => StringCache[7345] ?? DecodeAndCache(7345, 100792, 7);

        public static string LookupString7346() => StringCache[7346] ?? DecodeAndCache(7346, 100799, 10);

        public static string LookupString7347() => StringCache[7347] ?? DecodeAndCache(7347, 100809, 7);

        public static string LookupString7348() => StringCache[7348] ?? DecodeAndCache(7348, 100816, 10);

        public static string LookupString7349() => StringCache[7349] ?? DecodeAndCache(7349, 100826, 7);

        public static string LookupString7350() => StringCache[7350] ?? DecodeAndCache(7350, 100833, 13);

        public static string LookupString7351() => StringCache[7351] ?? DecodeAndCache(7351, 100846, 7);

        public static string LookupString7352() => StringCache[7352] ?? DecodeAndCache(7352, 100853, 13);

        public static string LookupString7353() => StringCache[7353] ?? DecodeAndCache(7353, 100866, 7);

        public static string LookupString7354() => StringCache[7354] ?? DecodeAndCache(7354, 100873, 13);

        public static string LookupString7355() => StringCache[7355] ?? DecodeAndCache(7355, 100886, 7);

        public static string LookupString7356() => StringCache[7356] ?? DecodeAndCache(7356, 100893, 7);

        public static string LookupString7357() => StringCache[7357] ?? DecodeAndCache(7357, 100900, 7);

        public static string LookupString7358() => StringCache[7358] ?? DecodeAndCache(7358, 100907, 10);

        public static string LookupString7359() => StringCache[7359] ?? DecodeAndCache(7359, 100917, 7);

        public static string LookupString7360() => StringCache[7360] ?? DecodeAndCache(7360, 100924, 15);

        public static string LookupString7361() => StringCache[7361] ?? DecodeAndCache(7361, 100939, 7);

        public static string LookupString7362() => StringCache[7362] ?? DecodeAndCache(7362, 100946, 19);

        public static string LookupString7363() => StringCache[7363] ?? DecodeAndCache(7363, 100965, 7);

        public static string LookupString7364() => StringCache[7364] ?? DecodeAndCache(7364, 100972, 15);

        public static string LookupString7365() => StringCache[7365] ?? DecodeAndCache(7365, 100987, 7);

        public static string LookupString7366() => StringCache[7366] ?? DecodeAndCache(7366, 100994, 15);

        public static string LookupString7367() => StringCache[7367] ?? DecodeAndCache(7367, 101009, 7);

        public static string LookupString7368() => StringCache[7368] ?? DecodeAndCache(7368, 101016, 8);

        public static string LookupString7369() => StringCache[7369] ?? DecodeAndCache(7369, 101024, 7);

        public static string LookupString7370() => StringCache[7370] ?? DecodeAndCache(7370, 101031, 7);

        public static string LookupString7371() => StringCache[7371] ?? DecodeAndCache(7371, 101038, 21);

        public static string LookupString7372() => StringCache[7372] ?? DecodeAndCache(7372, 101059, 7);

        public static string LookupString7373() => StringCache[7373] ?? DecodeAndCache(7373, 101066, 18);

        public static string LookupString7374() => StringCache[7374] ?? DecodeAndCache(7374, 101084, 7);

        public static string LookupString7375() => StringCache[7375] ?? DecodeAndCache(7375, 101091, 7);

        public static string LookupString7376() => StringCache[7376] ?? DecodeAndCache(7376, 101098, 7);

        public static string LookupString7377() => StringCache[7377] ?? DecodeAndCache(7377, 101105, 13);

        public static string LookupString7378() => StringCache[7378] ?? DecodeAndCache(7378, 101118, 7);

        public static string LookupString7379() => StringCache[7379] ?? DecodeAndCache(7379, 101125, 7);

        public static string LookupString7380() => StringCache[7380] ?? DecodeAndCache(7380, 101132, 7);

        public static string LookupString7381() => StringCache[7381] ?? DecodeAndCache(7381, 101139, 18);

        public static string LookupString7382() => StringCache[7382] ?? DecodeAndCache(7382, 101157, 7);

        public static string LookupString7383() => StringCache[7383] ?? DecodeAndCache(7383, 101164, 13);

        public static string LookupString7384() => StringCache[7384] ?? DecodeAndCache(7384, 101177, 7);

        public static string LookupString7385() => StringCache[7385] ?? DecodeAndCache(7385, 101184, 8);

        public static string LookupString7386() => StringCache[7386] ?? DecodeAndCache(7386, 101192, 7);

        public static string LookupString7387() => StringCache[7387] ?? DecodeAndCache(7387, 101199, 18);

        public static string LookupString7388() => StringCache[7388] ?? DecodeAndCache(7388, 101217, 7);

        public static string LookupString7389() => StringCache[7389] ?? DecodeAndCache(7389, 101224, 7);

        public static string LookupString7390() => StringCache[7390] ?? DecodeAndCache(7390, 101231, 7);

        public static string LookupString7391() => StringCache[7391] ?? DecodeAndCache(7391, 101238, 7);

        public static string LookupString7392() => StringCache[7392] ?? DecodeAndCache(7392, 101245, 13);

        public static string LookupString7393() => StringCache[7393] ?? DecodeAndCache(7393, 101258, 7);

        public static string LookupString7394() => StringCache[7394] ?? DecodeAndCache(7394, 101265, 7);

        public static string LookupString7395() => StringCache[7395] ?? DecodeAndCache(7395, 101272, 7);

        public static string LookupString7396() => StringCache[7396] ?? DecodeAndCache(7396, 101279, 7);

        public static string LookupString7397() => StringCache[7397] ?? DecodeAndCache(7397, 101286, 7);

        public static string LookupString7398() => StringCache[7398] ?? DecodeAndCache(7398, 101293, 13);

        public static string LookupString7399() => StringCache[7399] ?? DecodeAndCache(7399, 101306, 7);

        public static string LookupString7400() => StringCache[7400] ?? DecodeAndCache(7400, 101313, 8);

        public static string LookupString7401() => StringCache[7401] ?? DecodeAndCache(7401, 101321, 7);

        public static string LookupString7402() => StringCache[7402] ?? DecodeAndCache(7402, 101328, 8);

        public static string LookupString7403() => StringCache[7403] ?? DecodeAndCache(7403, 101336, 7);

        public static string LookupString7404() => StringCache[7404] ?? DecodeAndCache(7404, 101343, 7);

        public static string LookupString7405() => StringCache[7405] ?? DecodeAndCache(7405, 101350, 7);

        public static string LookupString7406() => StringCache[7406] ?? DecodeAndCache(7406, 101357, 10);

        public static string LookupString7407() => StringCache[7407] ?? DecodeAndCache(7407, 101367, 7);

        public static string LookupString7408() => StringCache[7408] ?? DecodeAndCache(7408, 101374, 7);

        public static string LookupString7409() => StringCache[7409] ?? DecodeAndCache(7409, 101381, 7);

        public static string LookupString7410() => StringCache[7410] ?? DecodeAndCache(7410, 101388, 10);

        public static string LookupString7411() => StringCache[7411] ?? DecodeAndCache(7411, 101398, 7);

        public static string LookupString7412() => StringCache[7412] ?? DecodeAndCache(7412, 101405, 7);

        public static string LookupString7413() => StringCache[7413] ?? DecodeAndCache(7413, 101412, 7);

        public static string LookupString7414() => StringCache[7414] ?? DecodeAndCache(7414, 101419, 7);

        public static string LookupString7415() => StringCache[7415] ?? DecodeAndCache(7415, 101426, 7);

        public static string LookupString7416() => StringCache[7416] ?? DecodeAndCache(7416, 101433, 7);

        public static string LookupString7417() => StringCache[7417] ?? DecodeAndCache(7417, 101440, 13);

        public static string LookupString7418() => StringCache[7418] ?? DecodeAndCache(7418, 101453, 7);

        public static string LookupString7419() => StringCache[7419] ?? DecodeAndCache(7419, 101460, 8);

        public static string LookupString7420() => StringCache[7420] ?? DecodeAndCache(7420, 101468, 7);

        public static string LookupString7421() => StringCache[7421] ?? DecodeAndCache(7421, 101475, 7);

        public static string LookupString7422() => StringCache[7422] ?? DecodeAndCache(7422, 101482, 7);

        public static string LookupString7423() => StringCache[7423] ?? DecodeAndCache(7423, 101489, 8);

        public static string LookupString7424() => StringCache[7424] ?? DecodeAndCache(7424, 101497, 7);

        public static string LookupString7425() => StringCache[7425] ?? DecodeAndCache(7425, 101504, 15);

        public static string LookupString7426() => StringCache[7426] ?? DecodeAndCache(7426, 101519, 7);

        public static string LookupString7427() => StringCache[7427] ?? DecodeAndCache(7427, 101526, 8);

        public static string LookupString7428() => StringCache[7428] ?? DecodeAndCache(7428, 101534, 7);

        public static string LookupString7429() => StringCache[7429] ?? DecodeAndCache(7429, 101541, 21);

        public static string LookupString7430() => StringCache[7430] ?? DecodeAndCache(7430, 101562, 7);

        public static string LookupString7431() => StringCache[7431] ?? DecodeAndCache(7431, 101569, 19);

        public static string LookupString7432() => StringCache[7432] ?? DecodeAndCache(7432, 101588, 7);

        public static string LookupString7433() => StringCache[7433] ?? DecodeAndCache(7433, 101595, 7);

        public static string LookupString7434() => StringCache[7434] ?? DecodeAndCache(7434, 101602, 13);

        public static string LookupString7435() => StringCache[7435] ?? DecodeAndCache(7435, 101615, 7);

        public static string LookupString7436() => StringCache[7436] ?? DecodeAndCache(7436, 101622, 7);

        public static string LookupString7437() => StringCache[7437] ?? DecodeAndCache(7437, 101629, 7);

        public static string LookupString7438() => StringCache[7438] ?? DecodeAndCache(7438, 101636, 7);

        public static string LookupString7439() => StringCache[7439] ?? DecodeAndCache(7439, 101643, 13);

        public static string LookupString7440() => StringCache[7440] ?? DecodeAndCache(7440, 101656, 7);

        public static string LookupString7441() => StringCache[7441] ?? DecodeAndCache(7441, 101663, 13);

        public static string LookupString7442() => StringCache[7442] ?? DecodeAndCache(7442, 101676, 7);

        public static string LookupString7443() => StringCache[7443] ?? DecodeAndCache(7443, 101683, 13);

        public static string LookupString7444() => StringCache[7444] ?? DecodeAndCache(7444, 101696, 7);

        public static string LookupString7445() => StringCache[7445] ?? DecodeAndCache(7445, 101703, 13);

        public static string LookupString7446() => StringCache[7446] ?? DecodeAndCache(7446, 101716, 7);

        public static string LookupString7447() => StringCache[7447] ?? DecodeAndCache(7447, 101723, 13);

        public static string LookupString7448() => StringCache[7448] ?? DecodeAndCache(7448, 101736, 7);

        public static string LookupString7449() => StringCache[7449] ?? DecodeAndCache(7449, 101743, 7);

        public static string LookupString7450() => StringCache[7450] ?? DecodeAndCache(7450, 101750, 7);

        public static string LookupString7451() => StringCache[7451] ?? DecodeAndCache(7451, 101757, 7);

        public static string LookupString7452() => StringCache[7452] ?? DecodeAndCache(7452, 101764, 7);

        public static string LookupString7453() => StringCache[7453] ?? DecodeAndCache(7453, 101771, 7);

        public static string LookupString7454() => StringCache[7454] ?? DecodeAndCache(7454, 101778, 7);

        public static string LookupString7455() => StringCache[7455] ?? DecodeAndCache(7455, 101785, 7);

        public static string LookupString7456() => StringCache[7456] ?? DecodeAndCache(7456, 101792, 7);

        public static string LookupString7457() => StringCache[7457] ?? DecodeAndCache(7457, 101799, 15);

        public static string LookupString7458() => StringCache[7458] ?? DecodeAndCache(7458, 101814, 7);

        public static string LookupString7459() => StringCache[7459] ?? DecodeAndCache(7459, 101821, 7);

        public static string LookupString7460() => StringCache[7460] ?? DecodeAndCache(7460, 101828, 13);

        public static string LookupString7461() => StringCache[7461] ?? DecodeAndCache(7461, 101841, 7);

        public static string LookupString7462() => StringCache[7462] ?? DecodeAndCache(7462, 101848, 10);

        public static string LookupString7463() => StringCache[7463] ?? DecodeAndCache(7463, 101858, 7);

        public static string LookupString7464() => StringCache[7464] ?? DecodeAndCache(7464, 101865, 10);

        public static string LookupString7465() => StringCache[7465] ?? DecodeAndCache(7465, 101875, 7);

        public static string LookupString7466() => StringCache[7466] ?? DecodeAndCache(7466, 101882, 13);

        public static string LookupString7467() => StringCache[7467] ?? DecodeAndCache(7467, 101895, 7);

        public static string LookupString7468() => StringCache[7468] ?? DecodeAndCache(7468, 101902, 15);

        public static string LookupString7469() => StringCache[7469] ?? DecodeAndCache(7469, 101917, 7);

        public static string LookupString7470() => StringCache[7470] ?? DecodeAndCache(7470, 101924, 13);

        public static string LookupString7471() => StringCache[7471] ?? DecodeAndCache(7471, 101937, 7);

        public static string LookupString7472() => StringCache[7472] ?? DecodeAndCache(7472, 101944, 10);

        public static string LookupString7473() => StringCache[7473] ?? DecodeAndCache(7473, 101954, 7);

        public static string LookupString7474() => StringCache[7474] ?? DecodeAndCache(7474, 101961, 10);

        public static string LookupString7475() => StringCache[7475] ?? DecodeAndCache(7475, 101971, 7);

        /// <summary>
        /// Here 101978 + 24 = 102002, where 7477 starts.
        /// </summary>
        public static string LookupString7476() => StringCache[7476] ?? DecodeAndCache(7476, 101978, 24);

        public static string LookupString7477() => StringCache[7477] ?? DecodeAndCache(7477, 102002, 7);

        public static string LookupString7478() => StringCache[7478] ?? DecodeAndCache(7478, 102009, 19);

        public static string LookupString7479() => StringCache[7479] ?? DecodeAndCache(7479, 102028, 7);

        public static string LookupString7480() => StringCache[7480] ?? DecodeAndCache(7480, 102035, 24);

        public static string LookupString7481() => StringCache[7481] ?? DecodeAndCache(7481, 102059, 7);

        /// <summary>
        /// At 27, this is the longest length in this run. The next start is 102066 + 27 = 102093,
        /// used by 7483.
        /// </summary>
        public static string LookupString7482() => StringCache[7482] ?? DecodeAndCache(7482, 102066, 27);

        public static string LookupString7483() => StringCache[7483] ?? DecodeAndCache(7483, 102093, 7);

        public static string LookupString7484() => StringCache[7484] ?? DecodeAndCache(7484, 102100, 19);

        public static string LookupString7485() => StringCache[7485] ?? DecodeAndCache(7485, 102119, 7);

        public static string LookupString7486() => StringCache[7486] ?? DecodeAndCache(7486, 102126, 24);

        public static string LookupString7487() => StringCache[7487] ?? DecodeAndCache(7487, 102150, 7);

        public static string LookupString7488() => StringCache[7488] ?? DecodeAndCache(7488, 102157, 13);

        public static string LookupString7489() => StringCache[7489] ?? DecodeAndCache(7489, 102170, 7);

        public static string LookupString7490() => StringCache[7490] ?? DecodeAndCache(7490, 102177, 7);

        public static string LookupString7491() => StringCache[7491] ?? DecodeAndCache(7491, 102184, 8);

        public static string LookupString7492() => StringCache[7492] ?? DecodeAndCache(7492, 102192, 7);

        public static string LookupString7493() => StringCache[7493] ?? DecodeAndCache(7493, 102199, 18);

        public static string LookupString7494() => StringCache[7494] ?? DecodeAndCache(7494, 102217, 7);

        public static string LookupString7495() => StringCache[7495] ?? DecodeAndCache(7495, 102224, 18);

        public static string LookupString7496() => StringCache[7496] ?? DecodeAndCache(7496, 102242, 7);

        public static string LookupString7497() => StringCache[7497] ?? DecodeAndCache(7497, 102249, 8);

        public static string LookupString7498() => StringCache[7498] ?? DecodeAndCache(7498, 102257, 7);

        public static string LookupString7499() => StringCache[7499] ?? DecodeAndCache(7499, 102264, 13);

        public static string LookupString7500() => StringCache[7500] ?? DecodeAndCache(7500, 102277, 7);

        public static string LookupString7501() => StringCache[7501] ?? DecodeAndCache(7501, 102284, 7);

        public static string LookupString7502() => StringCache[7502] ?? DecodeAndCache(7502, 102291, 7);

        /// <summary>
        /// This is the last entry of the run. It ends at 102298 + 7 = 102305, so the run spans 3485
        /// units counted from 98820. An entry appended after it on the same back-to-back pattern
        /// would start at 102305 and take index 7504.
        /// </summary>
        public static string LookupString7503() => StringCache[7503] ?? DecodeAndCache(7503, 102298, 7);
    }
}
