namespace App.Resources {
  internal partial class StringTable {
    /// <summary>
    /// Every accessor here follows one rule: read slot N of StringCache, and only when that slot is
    /// null call DecodeAndCache(N, offset, length). Here N is the number in the method name. Slot
    /// and first argument must both equal that number. If one of them drifts, the method returns
    /// another entry's cached text, or fills a slot that no accessor reads. StringCache written
    /// without the class prefix names the same static member as StringTable.StringCache on the
    /// other lines.
    /// </summary>
    public static string LookupString14873() => StringCache[14873] ?? StringTable.DecodeAndCache(14873, 205848, 8);
    /// <summary>
    /// Offsets form an unbroken chain, so each entry starts where the one before ends. 205848 + 8 =
    /// 205856 here, and 205856 + 14 = 205870 for the next line. Changing any length or inserting an
    /// entry means shifting every later offset by the same amount.
    /// </summary>
    public static string LookupString14874() => StringTable.StringCache[14874] ?? StringTable.DecodeAndCache(14874, 205856, 14);
    /// <summary>
    /// Only null counts as "not yet decoded". An empty string already in the slot is returned as it
    /// stands. If the slot is still null after DecodeAndCache runs, the next call decodes again.
    /// </summary>
    public static string LookupString14875() => StringTable.StringCache[14875] ?? StringTable.DecodeAndCache(14875, 205870, 11);
    /// <summary>
    /// The check and the decode are two separate steps in this line. Two callers that both find the
    /// slot null will both reach DecodeAndCache.
    /// </summary>
    public static string LookupString14876() => StringTable.StringCache[14876] ?? StringTable.DecodeAndCache(14876, 205881, 10);
    public static string LookupString14877() => StringTable.StringCache[14877] ?? StringTable.DecodeAndCache(14877, 205891, 10);
    /// <summary>
    /// 205901 + 53 = 205954, the start of 14879.
    /// </summary>
    public static string LookupString14878() => StringTable.StringCache[14878] ?? StringTable.DecodeAndCache(14878, 205901, 53);
    /// <summary>
    /// StringCache must accept every index from 14873 to 15261 used in this part. A smaller one
    /// fails on the first read, before any decode is attempted.
    /// </summary>
    public static string LookupString14879() => StringTable.StringCache[14879] ?? StringTable.DecodeAndCache(14879, 205954, 6);
    /// <summary>
    /// 205960 + 102 = 206062, where 14881 starts. The length is whatever this entry spans in the
    /// shared data, not a fixed block size.
    /// </summary>
    public static string LookupString14880() => StringTable.StringCache[14880] ?? StringTable.DecodeAndCache(14880, 205960, 102);
    /// <summary>
    /// 206062, 206065 and 206068 step by 3 because 14881 and 14882 are each three units long.
    /// </summary>
    public static string LookupString14881() => StringTable.StringCache[14881] ?? StringTable.DecodeAndCache(14881, 206062, 3);
    public static string LookupString14882() => StringTable.StringCache[14882] ?? StringTable.DecodeAndCache(14882, 206065, 3);
    public static string LookupString14883() => StringTable.StringCache[14883] ?? StringTable.DecodeAndCache(14883, 206068, 27);
    public static string LookupString14884() => StringTable.StringCache[14884] ?? StringTable.DecodeAndCache(14884, 206095, 6);
    public static string LookupString14885() => StringTable.StringCache[14885] ?? StringTable.DecodeAndCache(14885, 206101, 14);
    public static string LookupString14886() => StringTable.StringCache[14886] ?? StringTable.DecodeAndCache(14886, 206115, 10);
    public static string LookupString14887() => StringTable.StringCache[14887] ?? StringTable.DecodeAndCache(14887, 206125, 12);
    public static string LookupString14888() => StringTable.StringCache[14888] ?? StringTable.DecodeAndCache(14888, 206137, 15);
    public static string LookupString14889() => StringTable.StringCache[14889] ?? StringTable.DecodeAndCache(14889, 206152, 12);
    public static string LookupString14890() => StringTable.StringCache[14890] ?? StringTable.DecodeAndCache(14890, 206164, 9);
    public static string LookupString14891() => StringTable.StringCache[14891] ?? StringTable.DecodeAndCache(14891, 206173, 17);
    public static string LookupString14892() => StringTable.StringCache[14892] ?? StringTable.DecodeAndCache(14892, 206190, 17);
    public static string LookupString14893() => StringTable.StringCache[14893] ?? StringTable.DecodeAndCache(14893, 206207, 5);
    public static string LookupString14894() => StringTable.StringCache[14894] ?? StringTable.DecodeAndCache(14894, 206212, 22);
    public static string LookupString14895() => StringTable.StringCache[14895] ?? StringTable.DecodeAndCache(14895, 206234, 26);
    public static string LookupString14896() => StringTable.StringCache[14896] ?? StringTable.DecodeAndCache(14896, 206260, 4);
    /// <summary>
    /// 206264 + 72 = 206336. The entries before and after keep their own short lengths, 4 and 32.
    /// </summary>
    public static string LookupString14897() => StringTable.StringCache[14897] ?? StringTable.DecodeAndCache(14897, 206264, 72);
    public static string LookupString14898() => StringTable.StringCache[14898] ?? StringTable.DecodeAndCache(14898, 206336, 32);
    /// <summary>
    /// Four three-unit entries in a row, at 206368, 206371, 206374 and 206377. Reordering them
    /// means swapping offsets as well as slots.
    /// </summary>
    public static string LookupString14899() => StringTable.StringCache[14899] ?? StringTable.DecodeAndCache(14899, 206368, 3);
    public static string LookupString14900() => StringTable.StringCache[14900] ?? StringTable.DecodeAndCache(14900, 206371, 3);
    public static string LookupString14901() => StringTable.StringCache[14901] ?? StringTable.DecodeAndCache(14901, 206374, 3);
    public static string LookupString14902() => StringTable.StringCache[14902] ?? StringTable.DecodeAndCache(14902, 206377, 3);
    public static string LookupString14903() => StringTable.StringCache[14903] ?? StringTable.DecodeAndCache(14903, 206380, 5);
    public static string LookupString14904() => StringTable.StringCache[14904] ?? StringTable.DecodeAndCache(14904, 206385, 3);
    public static string LookupString14905() => StringTable.StringCache[14905] ?? StringTable.DecodeAndCache(14905, 206388, 4);
    public static string LookupString14906() => StringTable.StringCache[14906] ?? StringTable.DecodeAndCache(14906, 206392, 3);
    public static string LookupString14907() => StringTable.StringCache[14907] ?? StringTable.DecodeAndCache(14907, 206395, 4);
    public static string LookupString14908() => StringTable.StringCache[14908] ?? StringTable.DecodeAndCache(14908, 206399, 3);
    /// <summary>
    /// 206402 + 61 = 206463, the start of 14910.
    /// </summary>
    public static string LookupString14909() => StringTable.StringCache[14909] ?? StringTable.DecodeAndCache(14909, 206402, 61);
    public static string LookupString14910() => StringTable.StringCache[14910] ?? StringTable.DecodeAndCache(14910, 206463, 9);
    public static string LookupString14911() => StringTable.StringCache[14911] ?? StringTable.DecodeAndCache(14911, 206472, 5);
    public static string LookupString14912() => StringTable.StringCache[14912] ?? StringTable.DecodeAndCache(14912, 206477, 5);
    public static string LookupString14913() => StringTable.StringCache[14913] ?? StringTable.DecodeAndCache(14913, 206482, 8);
    public static string LookupString14914() => StringTable.StringCache[14914] ?? StringTable.DecodeAndCache(14914, 206490, 10);
    public static string LookupString14915() => StringTable.StringCache[14915] ?? StringTable.DecodeAndCache(14915, 206500, 11);
    public static string LookupString14916() => StringTable.StringCache[14916] ?? StringTable.DecodeAndCache(14916, 206511, 9);
    public static string LookupString14917() => StringTable.StringCache[14917] ?? StringTable.DecodeAndCache(14917, 206520, 8);
    public static string LookupString14918() => StringTable.StringCache[14918] ?? StringTable.DecodeAndCache(14918, 206528, 9);
    public static string LookupString14919() => StringTable.StringCache[14919] ?? StringTable.DecodeAndCache(14919, 206537, 8);
    public static string LookupString14920() => StringTable.StringCache[14920] ?? StringTable.DecodeAndCache(14920, 206545, 9);
    public static string LookupString14921() => StringTable.StringCache[14921] ?? StringTable.DecodeAndCache(14921, 206554, 6);
    public static string LookupString14922() => StringTable.StringCache[14922] ?? StringTable.DecodeAndCache(14922, 206560, 6);
    public static string LookupString14923() => StringTable.StringCache[14923] ?? StringTable.DecodeAndCache(14923, 206566, 9);
    public static string LookupString14924() => StringTable.StringCache[14924] ?? StringTable.DecodeAndCache(14924, 206575, 10);
    public static string LookupString14925() => StringTable.StringCache[14925] ?? StringTable.DecodeAndCache(14925, 206585, 6);
    public static string LookupString14926() => StringTable.StringCache[14926] ?? StringTable.DecodeAndCache(14926, 206591, 7);
    public static string LookupString14927() => StringTable.StringCache[14927] ?? StringTable.DecodeAndCache(14927, 206598, 6);
    public static string LookupString14928() => StringTable.StringCache[14928] ?? StringTable.DecodeAndCache(14928, 206604, 7);
    public static string LookupString14929() => StringTable.StringCache[14929] ?? StringTable.DecodeAndCache(14929, 206611, 8);
    public static string LookupString14930() => StringTable.StringCache[14930] ?? StringTable.DecodeAndCache(14930, 206619, 9);
    public static string LookupString14931() => StringTable.StringCache[14931] ?? StringTable.DecodeAndCache(14931, 206628, 10);
    public static string LookupString14932() => StringTable.StringCache[14932] ?? StringTable.DecodeAndCache(14932, 206638, 10);
    public static string LookupString14933() => StringTable.StringCache[14933] ?? StringTable.DecodeAndCache(14933, 206648, 11);
    public static string LookupString14934() => StringTable.StringCache[14934] ?? StringTable.DecodeAndCache(14934, 206659, 22);
    /// <summary>
    /// At length 1 this is the shortest entry shown. 206681 + 1 = 206682, which is where 14936
    /// begins.
    /// </summary>
    public static string LookupString14935() => StringTable.StringCache[14935] ?? StringTable.DecodeAndCache(14935, 206681, 1);
    public static string LookupString14936() => StringTable.StringCache[14936] ?? StringTable.DecodeAndCache(14936, 206682, 10);
    public static string LookupString14937() => StringTable.StringCache[14937] ?? StringTable.DecodeAndCache(14937, 206692, 6);
    public static string LookupString14938() => StringTable.StringCache[14938] ?? StringTable.DecodeAndCache(14938, 206698, 7);
    public static string LookupString14939() => StringTable.StringCache[14939] ?? StringTable.DecodeAndCache(14939, 206705, 14);
    public static string LookupString14940() => StringTable.StringCache[14940] ?? StringTable.DecodeAndCache(14940, 206719, 16);
    public static string LookupString14941() => StringTable.StringCache[14941] ?? StringTable.DecodeAndCache(14941, 206735, 9);
    public static string LookupString14942() => StringTable.StringCache[14942] ?? StringTable.DecodeAndCache(14942, 206744, 13);
    public static string LookupString14943() => StringTable.StringCache[14943] ?? StringTable.DecodeAndCache(14943, 206757, 14);
    public static string LookupString14944() => StringTable.StringCache[14944] ?? StringTable.DecodeAndCache(14944, 206771, 5);
    public static string LookupString14945() => StringTable.StringCache[14945] ?? StringTable.DecodeAndCache(14945, 206776, 8);
    public static string LookupString14946() => StringTable.StringCache[14946] ?? StringTable.DecodeAndCache(14946, 206784, 7);
    public static string LookupString14947() => StringTable.StringCache[14947] ?? StringTable.DecodeAndCache(14947, 206791, 7);
    public static string LookupString14948() => StringTable.StringCache[14948] ?? StringTable.DecodeAndCache(14948, 206798, 10);
    public static string LookupString14949() => StringTable.StringCache[14949] ?? StringTable.DecodeAndCache(14949, 206808, 19);
    public static string LookupString14950() => StringTable.StringCache[14950] ?? StringTable.DecodeAndCache(14950, 206827, 8);
    public static string LookupString14951() => StringTable.StringCache[14951] ?? StringTable.DecodeAndCache(14951, 206835, 6);
    public static string LookupString14952() => StringTable.StringCache[14952] ?? StringTable.DecodeAndCache(14952, 206841, 17);
    /// <summary>
    /// A two-unit entry: 206858 + 2 = 206860. Short lengths are sized exactly like long ones, with
    /// no padding between neighbours.
    /// </summary>
    public static string LookupString14953() => StringTable.StringCache[14953] ?? StringTable.DecodeAndCache(14953, 206858, 2);
    public static string LookupString14954() => StringTable.StringCache[14954] ?? StringTable.DecodeAndCache(14954, 206860, 14);
    /// <summary>
    /// 14955 and 14956 both have length 2 and sit back to back at 206874 and 206876. Equal lengths
    /// don't share storage: each has its own offset and its own cache slot.
    /// </summary>
    public static string LookupString14955() => StringTable.StringCache[14955] ?? StringTable.DecodeAndCache(14955, 206874, 2);
    public static string LookupString14956() => StringTable.StringCache[14956] ?? StringTable.DecodeAndCache(14956, 206876, 2);
    public static string LookupString14957() => StringTable.StringCache[14957] ?? StringTable.DecodeAndCache(14957, 206878, 11);
    public static string LookupString14958() => StringTable.StringCache[14958] ?? StringTable.DecodeAndCache(14958, 206889, 8);
    public static string LookupString14959() => StringTable.StringCache[14959] ?? StringTable.DecodeAndCache(14959, 206897, 5);
    /// <summary>
    /// Same length 102 as 14880, but a separate range, 206902 to 207003. Equal lengths say nothing
    /// about equal text.
    /// </summary>
    public static string LookupString14960() => StringTable.StringCache[14960] ?? StringTable.DecodeAndCache(14960, 206902, 102);
    public static string LookupString14961() => StringTable.StringCache[14961] ?? StringTable.DecodeAndCache(14961, 207004, 11);
    public static string LookupString14962() => StringTable.StringCache[14962] ?? StringTable.DecodeAndCache(14962, 207015, 12);
    public static string LookupString14963() => StringTable.StringCache[14963] ?? StringTable.DecodeAndCache(14963, 207027, 14);
    public static string LookupString14964() => StringTable.StringCache[14964] ?? StringTable.DecodeAndCache(14964, 207041, 16);
    public static string LookupString14965() => StringTable.StringCache[14965] ?? StringTable.DecodeAndCache(14965, 207057, 5);
    public static string LookupString14966() => StringTable.StringCache[14966] ?? StringTable.DecodeAndCache(14966, 207062, 15);
    public static string LookupString14967() => StringTable.StringCache[14967] ?? StringTable.DecodeAndCache(14967, 207077, 13);
    public static string LookupString14968() => StringTable.StringCache[14968] ?? StringTable.DecodeAndCache(14968, 207090, 9);
    public static string LookupString14969() => StringTable.StringCache[14969] ?? StringTable.DecodeAndCache(14969, 207099, 29);
    public static string LookupString14970() => StringTable.StringCache[14970] ?? StringTable.DecodeAndCache(14970, 207128, 17);
    public static string LookupString14971() => StringTable.StringCache[14971] ?? StringTable.DecodeAndCache(14971, 207145, 9);
    public static string LookupString14972() => StringTable.StringCache[14972] ?? StringTable.DecodeAndCache(14972, 207154, 26);
    public static string LookupString14973() => StringTable.StringCache[14973] ?? StringTable.DecodeAndCache(14973, 207180, 26);
    public static string LookupString14974() => StringTable.StringCache[14974] ?? StringTable.DecodeAndCache(14974, 207206, 27);
    /// <summary>
    /// 207233 + 40 = 207273, then + 8 = 207281, then + 40 = 207321 for 14978. Two entries of equal
    /// length are separated by a short one.
    /// </summary>
    public static string LookupString14975() => StringTable.StringCache[14975] ?? StringTable.DecodeAndCache(14975, 207233, 40);
    public static string LookupString14976() => StringTable.StringCache[14976] ?? StringTable.DecodeAndCache(14976, 207273, 8);
    public static string LookupString14977() => StringTable.StringCache[14977] ?? StringTable.DecodeAndCache(14977, 207281, 40);
    /// <summary>
    /// 207321 + 42 = 207363. This is the longest of that group, so the entries after it shift by 42
    /// from its start.
    /// </summary>
    public static string LookupString14978() => StringTable.StringCache[14978] ?? StringTable.DecodeAndCache(14978, 207321, 42);
    public static string LookupString14979() => StringTable.StringCache[14979] ?? StringTable.DecodeAndCache(14979, 207363, 13);
    public static string LookupString14980() => StringTable.StringCache[14980] ?? StringTable.DecodeAndCache(14980, 207376, 12);
    public static string LookupString14981() => StringTable.StringCache[14981] ?? StringTable.DecodeAndCache(14981, 207388, 12);
    public static string LookupString14982() => StringTable.StringCache[14982] ?? StringTable.DecodeAndCache(14982, 207400, 12);
    public static string LookupString14983() => StringTable.StringCache[14983] ?? StringTable.DecodeAndCache(14983, 207412, 11);
    public static string LookupString14984() => StringTable.StringCache[14984] ?? StringTable.DecodeAndCache(14984, 207423, 7);
    public static string LookupString14985() => StringTable.StringCache[14985] ?? StringTable.DecodeAndCache(14985, 207430, 7);
    /// <summary>
    /// At 565 units this is by far the longest entry shown, spanning 207437 to 208001. The ?? means
    /// its decode cost is paid on the first call and skipped once the slot holds a non-null string.
    /// </summary>
    public static string LookupString14986() => StringTable.StringCache[14986] ?? StringTable.DecodeAndCache(14986, 207437, 565);
    /// <summary>
    /// Starts at 208002, the first unit after the 565-long entry above. 208002 + 86 = 208088
    /// carries the chain on.
    /// </summary>
    public static string LookupString14987() => StringTable.StringCache[14987] ?? StringTable.DecodeAndCache(14987, 208002, 86);
    public static string LookupString14988() => StringTable.StringCache[14988] ?? StringTable.DecodeAndCache(14988, 208088, 19);
    public static string LookupString14989() => StringTable.StringCache[14989] ?? StringTable.DecodeAndCache(14989, 208107, 33);
    public static string LookupString14990() => StringTable.StringCache[14990] ?? StringTable.DecodeAndCache(14990, 208140, 14);
    public static string LookupString14991() => StringTable.StringCache[14991] ?? StringTable.DecodeAndCache(14991, 208154, 13);
    public static string LookupString14992() => StringTable.StringCache[14992] ?? StringTable.DecodeAndCache(14992, 208167, 12);
    public static string LookupString14993() => StringTable.StringCache[14993] ?? StringTable.DecodeAndCache(14993, 208179, 13);
    public static string LookupString14994() => StringTable.StringCache[14994] ?? StringTable.DecodeAndCache(14994, 208192, 13);
    public static string LookupString14995() => StringTable.StringCache[14995] ?? StringTable.DecodeAndCache(14995, 208205, 12);
    public static string LookupString14996() => StringTable.StringCache[14996] ?? StringTable.DecodeAndCache(14996, 208217, 14);
    public static string LookupString14997() => StringTable.StringCache[14997] ?? StringTable.DecodeAndCache(14997, 208231, 7);
    public static string LookupString14998() => StringTable.StringCache[14998] ?? StringTable.DecodeAndCache(14998, 208238, 17);
    public static string LookupString14999() => StringTable.StringCache[14999] ?? StringTable.DecodeAndCache(14999, 208255, 16);
    /// <summary>
    /// Slot and argument 15000 match the method name exactly like every other line. Round numbers
    /// get no special handling.
    /// </summary>
    public static string LookupString15000() => StringTable.StringCache[15000] ?? StringTable.DecodeAndCache(15000, 208271, 15);
    public static string LookupString15001() => StringTable.StringCache[15001] ?? StringTable.DecodeAndCache(15001, 208286, 16);
    public static string LookupString15002() => StringTable.StringCache[15002] ?? StringTable.DecodeAndCache(15002, 208302, 16);
    public static string LookupString15003() => StringTable.StringCache[15003] ?? StringTable.DecodeAndCache(15003, 208318, 15);
    public static string LookupString15004() => StringTable.StringCache[15004] ?? StringTable.DecodeAndCache(15004, 208333, 17);
    public static string LookupString15005() => StringTable.StringCache[15005] ?? StringTable.DecodeAndCache(15005, 208350, 16);
    public static string LookupString15006() => StringTable.StringCache[15006] ?? StringTable.DecodeAndCache(15006, 208366, 7);
    public static string LookupString15007() => StringTable.StringCache[15007] ?? StringTable.DecodeAndCache(15007, 208373, 22);
    public static string LookupString15008() => StringTable.StringCache[15008] ?? StringTable.DecodeAndCache(15008, 208395, 13);
    public static string LookupString15009() => StringTable.StringCache[15009] ?? StringTable.DecodeAndCache(15009, 208408, 14);
    public static string LookupString15010() => StringTable.StringCache[15010] ?? StringTable.DecodeAndCache(15010, 208422, 7);
    public static string LookupString15011() => StringTable.StringCache[15011] ?? StringTable.DecodeAndCache(15011, 208429, 19);
    public static string LookupString15012() => StringTable.StringCache[15012] ?? StringTable.DecodeAndCache(15012, 208448, 12);
    public static string LookupString15013() => StringTable.StringCache[15013] ?? StringTable.DecodeAndCache(15013, 208460, 19);
    public static string LookupString15014() => StringTable.StringCache[15014] ?? StringTable.DecodeAndCache(15014, 208479, 11);
    public static string LookupString15015() => StringTable.StringCache[15015] ?? StringTable.DecodeAndCache(15015, 208490, 20);
    public static string LookupString15016() => StringTable.StringCache[15016] ?? StringTable.DecodeAndCache(15016, 208510, 12);
    public static string LookupString15017() => StringTable.StringCache[15017] ?? StringTable.DecodeAndCache(15017, 208522, 20);
    public static string LookupString15018() => StringTable.StringCache[15018] ?? StringTable.DecodeAndCache(15018, 208542, 12);
    /// <summary>
    /// 208554 + 36 = 208590, where 15020 starts.
    /// </summary>
    public static string LookupString15019() => StringTable.StringCache[15019] ?? StringTable.DecodeAndCache(15019, 208554, 36);
    public static string LookupString15020() => StringTable.StringCache[15020] ?? StringTable.DecodeAndCache(15020, 208590, 14);
    public static string LookupString15021() => StringTable.StringCache[15021] ?? StringTable.DecodeAndCache(15021, 208604, 16);
    public static string LookupString15022() => StringTable.StringCache[15022] ?? StringTable.DecodeAndCache(15022, 208620, 7);
    public static string LookupString15023() => StringTable.StringCache[15023] ?? StringTable.DecodeAndCache(15023, 208627, 9);
    public static string LookupString15024() => StringTable.StringCache[15024] ?? StringTable.DecodeAndCache(15024, 208636, 23);
    public static string LookupString15025() => StringTable.StringCache[15025] ?? StringTable.DecodeAndCache(15025, 208659, 12);
    public static string LookupString15026() => StringTable.StringCache[15026] ?? StringTable.DecodeAndCache(15026, 208671, 21);
    public static string LookupString15027() => StringTable.StringCache[15027] ?? StringTable.DecodeAndCache(15027, 208692, 22);
    public static string LookupString15028() => StringTable.StringCache[15028] ?? StringTable.DecodeAndCache(15028, 208714, 26);
    public static string LookupString15029() => StringTable.StringCache[15029] ?? StringTable.DecodeAndCache(15029, 208740, 32);
    public static string LookupString15030() => StringTable.StringCache[15030] ?? StringTable.DecodeAndCache(15030, 208772, 10);
    public static string LookupString15031() => StringTable.StringCache[15031] ?? StringTable.DecodeAndCache(15031, 208782, 12);
    public static string LookupString15032() => StringTable.StringCache[15032] ?? StringTable.DecodeAndCache(15032, 208794, 13);
    public static string LookupString15033() => StringTable.StringCache[15033] ?? StringTable.DecodeAndCache(15033, 208807, 14);
    public static string LookupString15034() => StringTable.StringCache[15034] ?? StringTable.DecodeAndCache(15034, 208821, 26);
    public static string LookupString15035() => StringTable.StringCache[15035] ?? StringTable.DecodeAndCache(15035, 208847, 14);
    public static string LookupString15036() => StringTable.StringCache[15036] ?? StringTable.DecodeAndCache(15036, 208861, 18);
    public static string LookupString15037() => StringTable.StringCache[15037] ?? StringTable.DecodeAndCache(15037, 208879, 4);
    public static string LookupString15038() => StringTable.StringCache[15038] ?? StringTable.DecodeAndCache(15038, 208883, 7);
    public static string LookupString15039() => StringTable.StringCache[15039] ?? StringTable.DecodeAndCache(15039, 208890, 4);
    public static string LookupString15040() => StringTable.StringCache[15040] ?? StringTable.DecodeAndCache(15040, 208894, 22);
    public static string LookupString15041() => StringTable.StringCache[15041] ?? StringTable.DecodeAndCache(15041, 208916, 19);
    public static string LookupString15042() => StringTable.StringCache[15042] ?? StringTable.DecodeAndCache(15042, 208935, 4);
    public static string LookupString15043() => StringTable.StringCache[15043] ?? StringTable.DecodeAndCache(15043, 208939, 17);
    public static string LookupString15044() => StringTable.StringCache[15044] ?? StringTable.DecodeAndCache(15044, 208956, 7);
    public static string LookupString15045() => StringTable.StringCache[15045] ?? StringTable.DecodeAndCache(15045, 208963, 10);
    public static string LookupString15046() => StringTable.StringCache[15046] ?? StringTable.DecodeAndCache(15046, 208973, 7);
    public static string LookupString15047() => StringTable.StringCache[15047] ?? StringTable.DecodeAndCache(15047, 208980, 6);
    public static string LookupString15048() => StringTable.StringCache[15048] ?? StringTable.DecodeAndCache(15048, 208986, 3);
    public static string LookupString15049() => StringTable.StringCache[15049] ?? StringTable.DecodeAndCache(15049, 208989, 7);
    public static string LookupString15050() => StringTable.StringCache[15050] ?? StringTable.DecodeAndCache(15050, 208996, 4);
    public static string LookupString15051() => StringTable.StringCache[15051] ?? StringTable.DecodeAndCache(15051, 209000, 3);
    public static string LookupString15052() => StringTable.StringCache[15052] ?? StringTable.DecodeAndCache(15052, 209003, 21);
    public static string LookupString15053() => StringTable.StringCache[15053] ?? StringTable.DecodeAndCache(15053, 209024, 9);
    public static string LookupString15054() => StringTable.StringCache[15054] ?? StringTable.DecodeAndCache(15054, 209033, 10);
    public static string LookupString15055() => StringTable.StringCache[15055] ?? StringTable.DecodeAndCache(15055, 209043, 7);
    public static string LookupString15056() => StringTable.StringCache[15056] ?? StringTable.DecodeAndCache(15056, 209050, 22);
    public static string LookupString15057() => StringTable.StringCache[15057] ?? StringTable.DecodeAndCache(15057, 209072, 23);
    public static string LookupString15058() => StringTable.StringCache[15058] ?? StringTable.DecodeAndCache(15058, 209095, 20);
    public static string LookupString15059() => StringTable.StringCache[15059] ?? StringTable.DecodeAndCache(15059, 209115, 19);
    public static string LookupString15060() => StringTable.StringCache[15060] ?? StringTable.DecodeAndCache(15060, 209134, 9);
    /// <summary>
    /// 209143 + 39 = 209182, then + 34 = 209216. Longer entries in this run still chain with no
    /// gap.
    /// </summary>
    public static string LookupString15061() => StringTable.StringCache[15061] ?? StringTable.DecodeAndCache(15061, 209143, 39);
    public static string LookupString15062() => StringTable.StringCache[15062] ?? StringTable.DecodeAndCache(15062, 209182, 34);
    public static string LookupString15063() => StringTable.StringCache[15063] ?? StringTable.DecodeAndCache(15063, 209216, 12);
    public static string LookupString15064() => StringTable.StringCache[15064] ?? StringTable.DecodeAndCache(15064, 209228, 36);
    public static string LookupString15065() => StringTable.StringCache[15065] ?? StringTable.DecodeAndCache(15065, 209264, 21);
    public static string LookupString15066() => StringTable.StringCache[15066] ?? StringTable.DecodeAndCache(15066, 209285, 20);
    public static string LookupString15067() => StringTable.StringCache[15067] ?? StringTable.DecodeAndCache(15067, 209305, 17);
    public static string LookupString15068() => StringTable.StringCache[15068] ?? StringTable.DecodeAndCache(15068, 209322, 25);
    public static string LookupString15069() => StringTable.StringCache[15069] ?? StringTable.DecodeAndCache(15069, 209347, 19);
    public static string LookupString15070() => StringTable.StringCache[15070] ?? StringTable.DecodeAndCache(15070, 209366, 20);
    public static string LookupString15071() => StringTable.StringCache[15071] ?? StringTable.DecodeAndCache(15071, 209386, 17);
    /// <summary>
    /// 209403 + 37 = 209440, then + 35 = 209475 for 15074.
    /// </summary>
    public static string LookupString15072() => StringTable.StringCache[15072] ?? StringTable.DecodeAndCache(15072, 209403, 37);
    public static string LookupString15073() => StringTable.StringCache[15073] ?? StringTable.DecodeAndCache(15073, 209440, 35);
    public static string LookupString15074() => StringTable.StringCache[15074] ?? StringTable.DecodeAndCache(15074, 209475, 24);
    public static string LookupString15075() => StringTable.StringCache[15075] ?? StringTable.DecodeAndCache(15075, 209499, 25);
    public static string LookupString15076() => StringTable.StringCache[15076] ?? StringTable.DecodeAndCache(15076, 209524, 22);
    public static string LookupString15077() => StringTable.StringCache[15077] ?? StringTable.DecodeAndCache(15077, 209546, 22);
    public static string LookupString15078() => StringTable.StringCache[15078] ?? StringTable.DecodeAndCache(15078, 209568, 6);
    /// <summary>
    /// Length 3 after a length-6 entry: 209568 + 6 = 209574, and 209574 + 3 = 209577.
    /// </summary>
    public static string LookupString15079() => StringTable.StringCache[15079] ?? StringTable.DecodeAndCache(15079, 209574, 3);
    public static string LookupString15080() => StringTable.StringCache[15080] ?? StringTable.DecodeAndCache(15080, 209577, 15);
    public static string LookupString15081() => StringTable.StringCache[15081] ?? StringTable.DecodeAndCache(15081, 209592, 14);
    public static string LookupString15082() => StringTable.StringCache[15082] ?? StringTable.DecodeAndCache(15082, 209606, 14);
    public static string LookupString15083() => StringTable.StringCache[15083] ?? StringTable.DecodeAndCache(15083, 209620, 16);
    public static string LookupString15084() => StringTable.StringCache[15084] ?? StringTable.DecodeAndCache(15084, 209636, 12);
    public static string LookupString15085() => StringTable.StringCache[15085] ?? StringTable.DecodeAndCache(15085, 209648, 9);
    public static string LookupString15086() => StringTable.StringCache[15086] ?? StringTable.DecodeAndCache(15086, 209657, 16);
    public static string LookupString15087() => StringTable.StringCache[15087] ?? StringTable.DecodeAndCache(15087, 209673, 14);
    public static string LookupString15088() => StringTable.StringCache[15088] ?? StringTable.DecodeAndCache(15088, 209687, 8);
    public static string LookupString15089() => StringTable.StringCache[15089] ?? StringTable.DecodeAndCache(15089, 209695, 5);
    public static string LookupString15090() => StringTable.StringCache[15090] ?? StringTable.DecodeAndCache(15090, 209700, 7);
    public static string LookupString15091() => StringTable.StringCache[15091] ?? StringTable.DecodeAndCache(15091, 209707, 10);
    public static string LookupString15092() => StringTable.StringCache[15092] ?? StringTable.DecodeAndCache(15092, 209717, 18);
    public static string LookupString15093() => StringTable.StringCache[15093] ?? StringTable.DecodeAndCache(15093, 209735, 16);
    public static string LookupString15094() => StringTable.StringCache[15094] ?? StringTable.DecodeAndCache(15094, 209751, 20);
    public static string LookupString15095() => StringTable.StringCache[15095] ?? StringTable.DecodeAndCache(15095, 209771, 13);
    public static string LookupString15096() => StringTable.StringCache[15096] ?? StringTable.DecodeAndCache(15096, 209784, 14);
    public static string LookupString15097() => StringTable.StringCache[15097] ?? StringTable.DecodeAndCache(15097, 209798, 10);
    public static string LookupString15098() => StringTable.StringCache[15098] ?? StringTable.DecodeAndCache(15098, 209808, 10);
    public static string LookupString15099() => StringTable.StringCache[15099] ?? StringTable.DecodeAndCache(15099, 209818, 16);
    public static string LookupString15100() => StringTable.StringCache[15100] ?? StringTable.DecodeAndCache(15100, 209834, 13);
    public static string LookupString15101() => StringTable.StringCache[15101] ?? StringTable.DecodeAndCache(15101, 209847, 36);
    public static string LookupString15102() => StringTable.StringCache[15102] ?? StringTable.DecodeAndCache(15102, 209883, 31);
    public static string LookupString15103() => StringTable.StringCache[15103] ?? StringTable.DecodeAndCache(15103, 209914, 35);
    public static string LookupString15104() => StringTable.StringCache[15104] ?? StringTable.DecodeAndCache(15104, 209949, 12);
    public static string LookupString15105() => StringTable.StringCache[15105] ?? StringTable.DecodeAndCache(15105, 209961, 4);
    public static string LookupString15106() => StringTable.StringCache[15106] ?? StringTable.DecodeAndCache(15106, 209965, 5);
    public static string LookupString15107() => StringTable.StringCache[15107] ?? StringTable.DecodeAndCache(15107, 209970, 8);
    public static string LookupString15108() => StringTable.StringCache[15108] ?? StringTable.DecodeAndCache(15108, 209978, 6);
    public static string LookupString15109() => StringTable.StringCache[15109] ?? StringTable.DecodeAndCache(15109, 209984, 18);
    public static string LookupString15110() => StringTable.StringCache[15110] ?? StringTable.DecodeAndCache(15110, 210002, 7);
    public static string LookupString15111() => StringTable.StringCache[15111] ?? StringTable.DecodeAndCache(15111, 210009, 27);
    public static string LookupString15112() => StringTable.StringCache[15112] ?? StringTable.DecodeAndCache(15112, 210036, 36);
    public static string LookupString15113() => StringTable.StringCache[15113] ?? StringTable.DecodeAndCache(15113, 210072, 8);
    public static string LookupString15114() => StringTable.StringCache[15114] ?? StringTable.DecodeAndCache(15114, 210080, 14);
    public static string LookupString15115() => StringTable.StringCache[15115] ?? StringTable.DecodeAndCache(15115, 210094, 21);
    public static string LookupString15116() => StringTable.StringCache[15116] ?? StringTable.DecodeAndCache(15116, 210115, 17);
    public static string LookupString15117() => StringTable.StringCache[15117] ?? StringTable.DecodeAndCache(15117, 210132, 6);
    public static string LookupString15118() => StringTable.StringCache[15118] ?? StringTable.DecodeAndCache(15118, 210138, 13);
    public static string LookupString15119() => StringTable.StringCache[15119] ?? StringTable.DecodeAndCache(15119, 210151, 14);
    public static string LookupString15120() => StringTable.StringCache[15120] ?? StringTable.DecodeAndCache(15120, 210165, 20);
    public static string LookupString15121() => StringTable.StringCache[15121] ?? StringTable.DecodeAndCache(15121, 210185, 21);
    public static string LookupString15122() => StringTable.StringCache[15122] ?? StringTable.DecodeAndCache(15122, 210206, 13);
    public static string LookupString15123() => StringTable.StringCache[15123] ?? StringTable.DecodeAndCache(15123, 210219, 19);
    public static string LookupString15124() => StringTable.StringCache[15124] ?? StringTable.DecodeAndCache(15124, 210238, 13);
    public static string LookupString15125() => StringTable.StringCache[15125] ?? StringTable.DecodeAndCache(15125, 210251, 11);
    public static string LookupString15126() => StringTable.StringCache[15126] ?? StringTable.DecodeAndCache(15126, 210262, 14);
    public static string LookupString15127() => StringTable.StringCache[15127] ?? StringTable.DecodeAndCache(15127, 210276, 31);
    public static string LookupString15128() => StringTable.StringCache[15128] ?? StringTable.DecodeAndCache(15128, 210307, 7);
    public static string LookupString15129() => StringTable.StringCache[15129] ?? StringTable.DecodeAndCache(15129, 210314, 38);
    public static string LookupString15130() => StringTable.StringCache[15130] ?? StringTable.DecodeAndCache(15130, 210352, 8);
    public static string LookupString15131() => StringTable.StringCache[15131] ?? StringTable.DecodeAndCache(15131, 210360, 13);
    public static string LookupString15132() => StringTable.StringCache[15132] ?? StringTable.DecodeAndCache(15132, 210373, 9);
    public static string LookupString15133() => StringTable.StringCache[15133] ?? StringTable.DecodeAndCache(15133, 210382, 33);
    public static string LookupString15134() => StringTable.StringCache[15134] ?? StringTable.DecodeAndCache(15134, 210415, 27);
    public static string LookupString15135() => StringTable.StringCache[15135] ?? StringTable.DecodeAndCache(15135, 210442, 13);
    public static string LookupString15136() => StringTable.StringCache[15136] ?? StringTable.DecodeAndCache(15136, 210455, 13);
    public static string LookupString15137() => StringTable.StringCache[15137] ?? StringTable.DecodeAndCache(15137, 210468, 9);
    public static string LookupString15138() => StringTable.StringCache[15138] ?? StringTable.DecodeAndCache(15138, 210477, 14);
    public static string LookupString15139() => StringTable.StringCache[15139] ?? StringTable.DecodeAndCache(15139, 210491, 20);
    public static string LookupString15140() => StringTable.StringCache[15140] ?? StringTable.DecodeAndCache(15140, 210511, 10);
    public static string LookupString15141() => StringTable.StringCache[15141] ?? StringTable.DecodeAndCache(15141, 210521, 30);
    public static string LookupString15142() => StringTable.StringCache[15142] ?? StringTable.DecodeAndCache(15142, 210551, 22);
    public static string LookupString15143() => StringTable.StringCache[15143] ?? StringTable.DecodeAndCache(15143, 210573, 15);
    public static string LookupString15144() => StringTable.StringCache[15144] ?? StringTable.DecodeAndCache(15144, 210588, 22);
    public static string LookupString15145() => StringTable.StringCache[15145] ?? StringTable.DecodeAndCache(15145, 210610, 14);
    public static string LookupString15146() => StringTable.StringCache[15146] ?? StringTable.DecodeAndCache(15146, 210624, 20);
    public static string LookupString15147() => StringTable.StringCache[15147] ?? StringTable.DecodeAndCache(15147, 210644, 21);
    public static string LookupString15148() => StringTable.StringCache[15148] ?? StringTable.DecodeAndCache(15148, 210665, 16);
    public static string LookupString15149() => StringTable.StringCache[15149] ?? StringTable.DecodeAndCache(15149, 210681, 22);
    /// <summary>
    /// 210703 + 87 = 210790, then + 66 = 210856. These are the two longest entries in this stretch.
    /// </summary>
    public static string LookupString15150() => StringTable.StringCache[15150] ?? StringTable.DecodeAndCache(15150, 210703, 87);
    public static string LookupString15151() => StringTable.StringCache[15151] ?? StringTable.DecodeAndCache(15151, 210790, 66);
    public static string LookupString15152() => StringTable.StringCache[15152] ?? StringTable.DecodeAndCache(15152, 210856, 7);
    public static string LookupString15153() => StringTable.StringCache[15153] ?? StringTable.DecodeAndCache(15153, 210863, 8);
    public static string LookupString15154() => StringTable.StringCache[15154] ?? StringTable.DecodeAndCache(15154, 210871, 31);
    public static string LookupString15155() => StringTable.StringCache[15155] ?? StringTable.DecodeAndCache(15155, 210902, 17);
    public static string LookupString15156() => StringTable.StringCache[15156] ?? StringTable.DecodeAndCache(15156, 210919, 5);
    public static string LookupString15157() => StringTable.StringCache[15157] ?? StringTable.DecodeAndCache(15157, 210924, 33);
    public static string LookupString15158() => StringTable.StringCache[15158] ?? StringTable.DecodeAndCache(15158, 210957, 31);
    /// <summary>
    /// Another two-unit entry, 210988 to 210989. 15160 starts at 210990.
    /// </summary>
    public static string LookupString15159() => StringTable.StringCache[15159] ?? StringTable.DecodeAndCache(15159, 210988, 2);
    public static string LookupString15160() => StringTable.StringCache[15160] ?? StringTable.DecodeAndCache(15160, 210990, 16);
    /// <summary>
    /// 211006 + 45 = 211051, where 15162 begins.
    /// </summary>
    public static string LookupString15161() => StringTable.StringCache[15161] ?? StringTable.DecodeAndCache(15161, 211006, 45);
    public static string LookupString15162() => StringTable.StringCache[15162] ?? StringTable.DecodeAndCache(15162, 211051, 31);
    public static string LookupString15163() => StringTable.StringCache[15163] ?? StringTable.DecodeAndCache(15163, 211082, 26);
    /// <summary>
    /// 211108 + 43 = 211151, then + 33 = 211184 for 15166.
    /// </summary>
    public static string LookupString15164() => StringTable.StringCache[15164] ?? StringTable.DecodeAndCache(15164, 211108, 43);
    public static string LookupString15165() => StringTable.StringCache[15165] ?? StringTable.DecodeAndCache(15165, 211151, 33);
    public static string LookupString15166() => StringTable.StringCache[15166] ?? StringTable.DecodeAndCache(15166, 211184, 22);
    public static string LookupString15167() => StringTable.StringCache[15167] ?? StringTable.DecodeAndCache(15167, 211206, 19);
    public static string LookupString15168() => StringTable.StringCache[15168] ?? StringTable.DecodeAndCache(15168, 211225, 18);
    public static string LookupString15169() => StringTable.StringCache[15169] ?? StringTable.DecodeAndCache(15169, 211243, 29);
    public static string LookupString15170() => StringTable.StringCache[15170] ?? StringTable.DecodeAndCache(15170, 211272, 11);
    public static string LookupString15171() => StringTable.StringCache[15171] ?? StringTable.DecodeAndCache(15171, 211283, 11);
    public static string LookupString15172() => StringTable.StringCache[15172] ?? StringTable.DecodeAndCache(15172, 211294, 14);
    public static string LookupString15173() => StringTable.StringCache[15173] ?? StringTable.DecodeAndCache(15173, 211308, 28);
    public static string LookupString15174() => StringTable.StringCache[15174] ?? StringTable.DecodeAndCache(15174, 211336, 8);
    public static string LookupString15175() => StringTable.StringCache[15175] ?? StringTable.DecodeAndCache(15175, 211344, 6);
    /// <summary>
    /// 211350 + 51 = 211401, where 15177 begins.
    /// </summary>
    public static string LookupString15176() => StringTable.StringCache[15176] ?? StringTable.DecodeAndCache(15176, 211350, 51);
    public static string LookupString15177() => StringTable.StringCache[15177] ?? StringTable.DecodeAndCache(15177, 211401, 20);
    public static string LookupString15178() => StringTable.StringCache[15178] ?? StringTable.DecodeAndCache(15178, 211421, 19);
    public static string LookupString15179() => StringTable.StringCache[15179] ?? StringTable.DecodeAndCache(15179, 211440, 16);
    public static string LookupString15180() => StringTable.StringCache[15180] ?? StringTable.DecodeAndCache(15180, 211456, 16);
    public static string LookupString15181() => StringTable.StringCache[15181] ?? StringTable.DecodeAndCache(15181, 211472, 18);
    public static string LookupString15182() => StringTable.StringCache[15182] ?? StringTable.DecodeAndCache(15182, 211490, 14);
    /// <summary>
    /// 211504 + 44 = 211548, then + 28 = 211576.
    /// </summary>
    public static string LookupString15183() => StringTable.StringCache[15183] ?? StringTable.DecodeAndCache(15183, 211504, 44);
    public static string LookupString15184() => StringTable.StringCache[15184] ?? StringTable.DecodeAndCache(15184, 211548, 28);
    /// <summary>
    /// From here to 15255 the entries are short, mostly 5 to 10 units. Each still has its own
    /// offset, and the chain stays unbroken through the run.
    /// </summary>
    public static string LookupString15185() => StringTable.StringCache[15185] ?? StringTable.DecodeAndCache(15185, 211576, 6);
    public static string LookupString15186() => StringTable.StringCache[15186] ?? StringTable.DecodeAndCache(15186, 211582, 7);
    public static string LookupString15187() => StringTable.StringCache[15187] ?? StringTable.DecodeAndCache(15187, 211589, 7);
    public static string LookupString15188() => StringTable.StringCache[15188] ?? StringTable.DecodeAndCache(15188, 211596, 8);
    public static string LookupString15189() => StringTable.StringCache[15189] ?? StringTable.DecodeAndCache(15189, 211604, 7);
    public static string LookupString15190() => StringTable.StringCache[15190] ?? StringTable.DecodeAndCache(15190, 211611, 8);
    public static string LookupString15191() => StringTable.StringCache[15191] ?? StringTable.DecodeAndCache(15191, 211619, 5);
    public static string LookupString15192() => StringTable.StringCache[15192] ?? StringTable.DecodeAndCache(15192, 211624, 6);
    public static string LookupString15193() => StringTable.StringCache[15193] ?? StringTable.DecodeAndCache(15193, 211630, 6);
    public static string LookupString15194() => StringTable.StringCache[15194] ?? StringTable.DecodeAndCache(15194, 211636, 7);
    public static string LookupString15195() => StringTable.StringCache[15195] ?? StringTable.DecodeAndCache(15195, 211643, 6);
    public static string LookupString15196() => StringTable.StringCache[15196] ?? StringTable.DecodeAndCache(15196, 211649, 7);
    public static string LookupString15197() => StringTable.StringCache[15197] ?? StringTable.DecodeAndCache(15197, 211656, 6);
    public static string LookupString15198() => StringTable.StringCache[15198] ?? StringTable.DecodeAndCache(15198, 211662, 7);
    public static string LookupString15199() => StringTable.StringCache[15199] ?? StringTable.DecodeAndCache(15199, 211669, 6);
    public static string LookupString15200() => StringTable.StringCache[15200] ?? StringTable.DecodeAndCache(15200, 211675, 7);
    public static string LookupString15201() => StringTable.StringCache[15201] ?? StringTable.DecodeAndCache(15201, 211682, 8);
    public static string LookupString15202() => StringTable.StringCache[15202] ?? StringTable.DecodeAndCache(15202, 211690, 9);
    public static string LookupString15203() => StringTable.StringCache[15203] ?? StringTable.DecodeAndCache(15203, 211699, 7);
    public static string LookupString15204() => StringTable.StringCache[15204] ?? StringTable.DecodeAndCache(15204, 211706, 8);
    public static string LookupString15205() => StringTable.StringCache[15205] ?? StringTable.DecodeAndCache(15205, 211714, 8);
    public static string LookupString15206() => StringTable.StringCache[15206] ?? StringTable.DecodeAndCache(15206, 211722, 9);
    public static string LookupString15207() => StringTable.StringCache[15207] ?? StringTable.DecodeAndCache(15207, 211731, 10);
    public static string LookupString15208() => StringTable.StringCache[15208] ?? StringTable.DecodeAndCache(15208, 211741, 11);
    public static string LookupString15209() => StringTable.StringCache[15209] ?? StringTable.DecodeAndCache(15209, 211752, 7);
    public static string LookupString15210() => StringTable.StringCache[15210] ?? StringTable.DecodeAndCache(15210, 211759, 8);
    public static string LookupString15211() => StringTable.StringCache[15211] ?? StringTable.DecodeAndCache(15211, 211767, 4);
    public static string LookupString15212() => StringTable.StringCache[15212] ?? StringTable.DecodeAndCache(15212, 211771, 3);
    /// <summary>
    /// Length 2 again: 211774 + 2 = 211776.
    /// </summary>
    public static string LookupString15213() => StringTable.StringCache[15213] ?? StringTable.DecodeAndCache(15213, 211774, 2);
    public static string LookupString15214() => StringTable.StringCache[15214] ?? StringTable.DecodeAndCache(15214, 211776, 7);
    public static string LookupString15215() => StringTable.StringCache[15215] ?? StringTable.DecodeAndCache(15215, 211783, 8);
    public static string LookupString15216() => StringTable.StringCache[15216] ?? StringTable.DecodeAndCache(15216, 211791, 13);
    public static string LookupString15217() => StringTable.StringCache[15217] ?? StringTable.DecodeAndCache(15217, 211804, 14);
    public static string LookupString15218() => StringTable.StringCache[15218] ?? StringTable.DecodeAndCache(15218, 211818, 9);
    public static string LookupString15219() => StringTable.StringCache[15219] ?? StringTable.DecodeAndCache(15219, 211827, 10);
    public static string LookupString15220() => StringTable.StringCache[15220] ?? StringTable.DecodeAndCache(15220, 211837, 9);
    public static string LookupString15221() => StringTable.StringCache[15221] ?? StringTable.DecodeAndCache(15221, 211846, 10);
    public static string LookupString15222() => StringTable.StringCache[15222] ?? StringTable.DecodeAndCache(15222, 211856, 8);
    public static string LookupString15223() => StringTable.StringCache[15223] ?? StringTable.DecodeAndCache(15223, 211864, 9);
    public static string LookupString15224() => StringTable.StringCache[15224] ?? StringTable.DecodeAndCache(15224, 211873, 6);
    public static string LookupString15225() => StringTable.StringCache[15225] ?? StringTable.DecodeAndCache(15225, 211879, 7);
    public static string LookupString15226() => StringTable.StringCache[15226] ?? StringTable.DecodeAndCache(15226, 211886, 8);
    public static string LookupString15227() => StringTable.StringCache[15227] ?? StringTable.DecodeAndCache(15227, 211894, 9);
    public static string LookupString15228() => StringTable.StringCache[15228] ?? StringTable.DecodeAndCache(15228, 211903, 6);
    public static string LookupString15229() => StringTable.StringCache[15229] ?? StringTable.DecodeAndCache(15229, 211909, 7);
    public static string LookupString15230() => StringTable.StringCache[15230] ?? StringTable.DecodeAndCache(15230, 211916, 7);
    public static string LookupString15231() => StringTable.StringCache[15231] ?? StringTable.DecodeAndCache(15231, 211923, 8);
    public static string LookupString15232() => StringTable.StringCache[15232] ?? StringTable.DecodeAndCache(15232, 211931, 6);
    public static string LookupString15233() => StringTable.StringCache[15233] ?? StringTable.DecodeAndCache(15233, 211937, 7);
    public static string LookupString15234() => StringTable.StringCache[15234] ?? StringTable.DecodeAndCache(15234, 211944, 6);
    public static string LookupString15235() => StringTable.StringCache[15235] ?? StringTable.DecodeAndCache(15235, 211950, 7);
    public static string LookupString15236() => StringTable.StringCache[15236] ?? StringTable.DecodeAndCache(15236, 211957, 6);
    public static string LookupString15237() => StringTable.StringCache[15237] ?? StringTable.DecodeAndCache(15237, 211963, 7);
    public static string LookupString15238() => StringTable.StringCache[15238] ?? StringTable.DecodeAndCache(15238, 211970, 5);
    public static string LookupString15239() => StringTable.StringCache[15239] ?? StringTable.DecodeAndCache(15239, 211975, 6);
    public static string LookupString15240() => StringTable.StringCache[15240] ?? StringTable.DecodeAndCache(15240, 211981, 5);
    public static string LookupString15241() => StringTable.StringCache[15241] ?? StringTable.DecodeAndCache(15241, 211986, 6);
    public static string LookupString15242() => StringTable.StringCache[15242] ?? StringTable.DecodeAndCache(15242, 211992, 7);
    public static string LookupString15243() => StringTable.StringCache[15243] ?? StringTable.DecodeAndCache(15243, 211999, 8);
    public static string LookupString15244() => StringTable.StringCache[15244] ?? StringTable.DecodeAndCache(15244, 212007, 5);
    public static string LookupString15245() => StringTable.StringCache[15245] ?? StringTable.DecodeAndCache(15245, 212012, 6);
    public static string LookupString15246() => StringTable.StringCache[15246] ?? StringTable.DecodeAndCache(15246, 212018, 6);
    public static string LookupString15247() => StringTable.StringCache[15247] ?? StringTable.DecodeAndCache(15247, 212024, 7);
    public static string LookupString15248() => StringTable.StringCache[15248] ?? StringTable.DecodeAndCache(15248, 212031, 6);
    public static string LookupString15249() => StringTable.StringCache[15249] ?? StringTable.DecodeAndCache(15249, 212037, 7);
    public static string LookupString15250() => StringTable.StringCache[15250] ?? StringTable.DecodeAndCache(15250, 212044, 8);
    public static string LookupString15251() => StringTable.StringCache[15251] ?? StringTable.DecodeAndCache(15251, 212052, 9);
    public static string LookupString15252() => StringTable.StringCache[15252] ?? StringTable.DecodeAndCache(15252, 212061, 9);
    public static string LookupString15253() => StringTable.StringCache[15253] ?? StringTable.DecodeAndCache(15253, 212070, 10);
    public static string LookupString15254() => StringTable.StringCache[15254] ?? StringTable.DecodeAndCache(15254, 212080, 9);
    public static string LookupString15255() => StringTable.StringCache[15255] ?? StringTable.DecodeAndCache(15255, 212089, 10);
    public static string LookupString15256() => StringTable.StringCache[15256] ?? StringTable.DecodeAndCache(15256, 212099, 27);
    /// <summary>
    /// 212126 + 53 = 212179, where 15258 begins.
    /// </summary>
    public static string LookupString15257() => StringTable.StringCache[15257] ?? StringTable.DecodeAndCache(15257, 212126, 53);
    public static string LookupString15258() => StringTable.StringCache[15258] ?? StringTable.DecodeAndCache(15258, 212179, 12);
    /// <summary>
    /// 212191 + 85 = 212276, then + 16 = 212292 for the last entry shown.
    /// </summary>
    public static string LookupString15259() => StringTable.StringCache[15259] ?? StringTable.DecodeAndCache(15259, 212191, 85);
    public static string LookupString15260() => StringTable.StringCache[15260] ?? StringTable.DecodeAndCache(15260, 212276, 16);
    /// <summary>
    /// The shown range runs from 205848 to 212313. 212292 + 22 = 212314 is one past its last unit.
    /// Over the 389 entries from 14873 to 15261, the lengths add up to 212314 - 205848 = 6466.
    /// </summary>
    public static string LookupString15261() => StringTable.StringCache[15261] ?? StringTable.DecodeAndCache(15261, 212292, 22);
  }
}
