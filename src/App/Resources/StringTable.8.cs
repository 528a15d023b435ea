namespace App.Resources
{
	internal partial class StringTable {
	/// <summary>
	/// Each accessor returns entry N by reading StringCache[N] first. It calls DecodeAndCache only
	/// when that slot is null, so an entry is decoded on its first request and later requests reuse
	/// the stored string. The three arguments are the entry number, the starting offset of its
	/// packed data and the length of that data. Entry 11002 starts at offset 136265 and spans 7
	/// units, so it ends at 136272.
	/// </summary>
	public static string CachedString11002() => StringCache[11002] ?? DecodeAndCache(11002,136265,7);

	/// <summary>
	/// The offsets form one unbroken run, and every entry begins exactly where the previous one
	/// ends. 136265 plus 7 gives 136272 for this entry, and 136272 plus 8 gives 136280 for the
	/// next. Inserting, removing or resizing an entry means shifting the offset of every later
	/// entry by the same amount. Otherwise neighbouring entries would read each other's data.
	/// </summary>
	public static string CachedString11003() => StringCache[11003] ?? DecodeAndCache(11003,136272,8);

	/// <summary>
	/// The first argument always repeats both the index read from StringCache and the number in the
	/// method name. Keep all three equal when adding or copying an accessor, or the slot that is
	/// checked will not match the entry that is decoded.
	/// </summary>
	public static string CachedString11004() => StringCache[11004] ?? DecodeAndCache(11004,136280,7);

	/// <summary>
	/// Only a null slot counts as empty. No lock surrounds the check, so two callers can both see
	/// null for the same entry at the same moment and both call DecodeAndCache.
	/// </summary>
	public static string CachedString11005() => StringCache[11005] ?? DecodeAndCache(11005,136287,10);

	public static string CachedString11006() => StringCache[11006] ?? DecodeAndCache(11006,136297,7);

	public static string CachedString11007() => StringCache[11007] ?? DecodeAndCache(11007,136304,7);

	public static string CachedString11008() => StringCache[11008] ?? DecodeAndCache(11008,136311,7);

	public static string CachedString11009() => StringCache[11009] ?? DecodeAndCache(11009,136318,10);

	public static string CachedString11010() => StringCache[11010] ?? DecodeAndCache(11010,136328,7);

	/// <summary>
	/// Lengths are not uniform. Entry 11011 spans 18 units, from 136335 to 136353, and 11012 starts
	/// at 136353.
	/// </summary>
	public static string CachedString11011() => StringCache[11011] ?? DecodeAndCache(11011,136335,18);

	public static string CachedString11012() => StringCache[11012] ?? DecodeAndCache(11012,136353,7);

	public static string CachedString11013() => StringCache[11013] ?? DecodeAndCache(11013,136360,10);

	public static string CachedString11014() => StringCache[11014] ?? DecodeAndCache(11014,136370,7);

	public static string CachedString11015() => StringCache[11015] ?? DecodeAndCache(11015,136377,15);

	public static string CachedString11016() => StringCache[11016] ?? DecodeAndCache(11016,136392,7);

	/// <summary>
	/// At 24 units this entry runs from 136399 to 136423, which is where 11018 begins.
	/// </summary>
	public static string CachedString11017() => StringCache[11017] ?? DecodeAndCache(11017,136399,24);

	public static string CachedString11018() => StringCache[11018] ?? DecodeAndCache(11018,136423,7);

	public static string CachedString11019() => StringCache[11019] ?? DecodeAndCache(11019,136430,13);

	public static string CachedString11020() => StringCache[11020] ?? DecodeAndCache(11020,136443,7);

	public static string CachedString11021() => StringCache[11021] ?? DecodeAndCache(11021,136450,18);

	public static string CachedString11022() => StringCache[11022] ?? DecodeAndCache(11022,136468,7);

	public static string CachedString11023() => StringCache[11023] ?? DecodeAndCache(11023,136475,21);

	public static string CachedString11024() => StringCache[11024] ?? DecodeAndCache(11024,136496,7);

	public static string CachedString11025() => StringCache[11025] ?? DecodeAndCache(11025,136503,7);

	public static string CachedString11026() => StringCache[11026] ?? DecodeAndCache(11026,136510,7);

	public static string CachedString11027() => StringCache[11027] ?? DecodeAndCache(11027,136517,10);

	public static string CachedString11028() => StringCache[11028] ?? DecodeAndCache(11028,136527,7);

	public static string CachedString11029() => StringCache[11029] ?? DecodeAndCache(11029,136534,10);

	public static string CachedString11030() => StringCache[11030] ?? DecodeAndCache(11030,136544,7);

	public static string CachedString11031() => StringCache[11031] ?? DecodeAndCache(11031,136551,8);

	public static string CachedString11032() => StringCache[11032] ?? DecodeAndCache(11032,136559,7);

	public static string CachedString11033() => StringCache[11033] ?? DecodeAndCache(11033,136566,10);

	public static string CachedString11034() => StringCache[11034] ?? DecodeAndCache(11034,136576,7);

	public static string CachedString11035() => StringCache[11035] ?? DecodeAndCache(11035,136583,8);

	public static string CachedString11036() => StringCache[11036] ?? DecodeAndCache(11036,136591,7);

	public static string CachedString11037() => StringCache[11037] ?? DecodeAndCache(11037,136598,15);

	public static string CachedString11038() => StringCache[11038] ?? DecodeAndCache(11038,136613,7);

	public static string CachedString11039() => StringCache[11039] ?? DecodeAndCache(11039,136620,15);

	public static string CachedString11040() => StringCache[11040] ?? DecodeAndCache(11040,136635,7);

	public static string CachedString11041() => StringCache[11041] ?? DecodeAndCache(11041,136642,7);

	public static string CachedString11042() => StringCache[11042] ?? DecodeAndCache(11042,136649,7);

	public static string CachedString11043() => StringCache[11043] ?? DecodeAndCache(11043,136656,8);

	public static string CachedString11044() => StringCache[11044] ?? DecodeAndCache(11044,136664,7);

	public static string CachedString11045() => StringCache[11045] ?? DecodeAndCache(11045,136671,13);

	public static string CachedString11046() => StringCache[11046] ?? DecodeAndCache(11046,136684,7);

	/// <summary>
	/// This is one of the shortest entries, at 4 units from 136691 to 136695. Lengths are not
	/// padded to a common size, so a short entry does not leave a gap before the next one.
	/// </summary>
	public static string CachedString11047() => StringCache[11047] ?? DecodeAndCache(11047,136691,4);

	public static string CachedString11048() => StringCache[11048] ?? DecodeAndCache(11048,136695,7);

	public static string CachedString11049() => StringCache[11049] ?? DecodeAndCache(11049,136702,10);

	public static string CachedString11050() => StringCache[11050] ?? DecodeAndCache(11050,136712,7);

	public static string CachedString11051() => StringCache[11051] ?? DecodeAndCache(11051,136719,10);

	public static string CachedString11052() => StringCache[11052] ?? DecodeAndCache(11052,136729,7);

	public static string CachedString11053() => StringCache[11053] ?? DecodeAndCache(11053,136736,7);

	public static string CachedString11054() => StringCache[11054] ?? DecodeAndCache(11054,136743,7);

	public static string CachedString11055() => StringCache[11055] ?? DecodeAndCache(11055,136750,7);

	/// <summary>
	/// This is one of the longest entries, at 27 units from 136757 to 136784, which is where 11057
	/// begins.
	/// </summary>
	public static string CachedString11056() => StringCache[11056] ?? DecodeAndCache(11056,136757,27);

	public static string CachedString11057() => StringCache[11057] ?? DecodeAndCache(11057,136784,7);

	public static string CachedString11058() => StringCache[11058] ?? DecodeAndCache(11058,136791,7);

	public static string CachedString11059() => StringCache[11059] ?? DecodeAndCache(11059,136798,7);

	public static string CachedString11060() => StringCache[11060] ?? DecodeAndCache(11060,136805,18);

	public static string CachedString11061() => StringCache[11061] ?? DecodeAndCache(11061,136823,7);

	public static string CachedString11062() => StringCache[11062] ?? DecodeAndCache(11062,136830,10);

	public static string CachedString11063() => StringCache[11063] ?? DecodeAndCache(11063,136840,7);

	public static string CachedString11064() => StringCache[11064] ?? DecodeAndCache(11064,136847,8);

	public static string CachedString11065() => StringCache[11065] ?? DecodeAndCache(11065,136855,7);

	public static string CachedString11066() => StringCache[11066] ?? DecodeAndCache(11066,136862,13);

	public static string CachedString11067() => StringCache[11067] ?? DecodeAndCache(11067,136875,7);

	public static string CachedString11068() => StringCache[11068] ?? DecodeAndCache(11068,136882,15);

	public static string CachedString11069() => StringCache[11069] ?? DecodeAndCache(11069,136897,7);

	public static string CachedString11070() => StringCache[11070] ?? DecodeAndCache(11070,136904,21);

	public static string CachedString11071() => StringCache[11071] ?? DecodeAndCache(11071,136925,7);

	public static string CachedString11072() => StringCache[11072] ?? DecodeAndCache(11072,136932,7);

	public static string CachedString11073() => StringCache[11073] ?? DecodeAndCache(11073,136939,7);

	public static string CachedString11074() => StringCache[11074] ?? DecodeAndCache(11074,136946,7);

	public static string CachedString11075() => StringCache[11075] ?? DecodeAndCache(11075,136953,7);

	public static string CachedString11076() => StringCache[11076] ?? DecodeAndCache(11076,136960,13);

	public static string CachedString11077() => StringCache[11077] ?? DecodeAndCache(11077,136973,7);

	public static string CachedString11078() => StringCache[11078] ?? DecodeAndCache(11078,136980,13);

	public static string CachedString11079() => StringCache[11079] ?? DecodeAndCache(11079,136993,7);

	public static string CachedString11080() => StringCache[11080] ?? DecodeAndCache(11080,137000,21);

	public static string CachedString11081() => StringCache[11081] ?? DecodeAndCache(11081,137021,7);

	public static string CachedString11082() => StringCache[11082] ?? DecodeAndCache(11082,137028,7);

	public static string CachedString11083() => StringCache[11083] ?? DecodeAndCache(11083,137035,7);

	public static string CachedString11084() => StringCache[11084] ?? DecodeAndCache(11084,137042,7);

	public static string CachedString11085() => StringCache[11085] ?? DecodeAndCache(11085,137049,7);

	public static string CachedString11086() => StringCache[11086] ?? DecodeAndCache(11086,137056,13);

	public static string CachedString11087() => StringCache[11087] ?? DecodeAndCache(11087,137069,7);

	public static string CachedString11088() => StringCache[11088] ?? DecodeAndCache(11088,137076,8);

	public static string CachedString11089() => StringCache[11089] ?? DecodeAndCache(11089,137084,7);

	public static string CachedString11090() => StringCache[11090] ?? DecodeAndCache(11090,137091,7);

	public static string CachedString11091() => StringCache[11091] ?? DecodeAndCache(11091,137098,13);

	public static string CachedString11092() => StringCache[11092] ?? DecodeAndCache(11092,137111,7);

	public static string CachedString11093() => StringCache[11093] ?? DecodeAndCache(11093,137118,7);

	public static string CachedString11094() => StringCache[11094] ?? DecodeAndCache(11094,137125,7);

	public static string CachedString11095() => StringCache[11095] ?? DecodeAndCache(11095,137132,7);

	public static string CachedString11096() => StringCache[11096] ?? DecodeAndCache(11096,137139,7);

	public static string CachedString11097() => StringCache[11097] ?? DecodeAndCache(11097,137146,18);

	public static string CachedString11098() => StringCache[11098] ?? DecodeAndCache(11098,137164,7);

	public static string CachedString11099() => StringCache[11099] ?? DecodeAndCache(11099,137171,7);

	public static string CachedString11100() => StringCache[11100] ?? DecodeAndCache(11100,137178,7);

	public static string CachedString11101() => StringCache[11101] ?? DecodeAndCache(11101,137185,7);

	public static string CachedString11102() => StringCache[11102] ?? DecodeAndCache(11102,137192,7);

	public static string CachedString11103() => StringCache[11103] ?? DecodeAndCache(11103,137199,7);

	public static string CachedString11104() => StringCache[11104] ?? DecodeAndCache(11104,137206,18);

	public static string CachedString11105() => StringCache[11105] ?? DecodeAndCache(11105,137224,7);

	public static string CachedString11106() => StringCache[11106] ?? DecodeAndCache(11106,137231,10);

	public static string CachedString11107() => StringCache[11107] ?? DecodeAndCache(11107,137241,7);

	public static string CachedString11108() => StringCache[11108] ?? DecodeAndCache(11108,137248,7);

	public static string CachedString11109() => StringCache[11109] ?? DecodeAndCache(11109,137255,24);

	public static string CachedString11110() => StringCache[11110] ?? DecodeAndCache(11110,137279,7);

	public static string CachedString11111() => StringCache[11111] ?? DecodeAndCache(11111,137286,18);

	public static string CachedString11112() => StringCache[11112] ?? DecodeAndCache(11112,137304,7);

	public static string CachedString11113() => StringCache[11113] ?? DecodeAndCache(11113,137311,27);

	public static string CachedString11114() => StringCache[11114] ?? DecodeAndCache(11114,137338,7);

	public static string CachedString11115() => StringCache[11115] ?? DecodeAndCache(11115,137345,21);

	public static string CachedString11116() => StringCache[11116] ?? DecodeAndCache(11116,137366,7);

	public static string CachedString11117() => StringCache[11117] ?? DecodeAndCache(11117,137373,18);

	public static string CachedString11118() => StringCache[11118] ?? DecodeAndCache(11118,137391,7);

	public static string CachedString11119() => StringCache[11119] ?? DecodeAndCache(11119,137398,10);

	public static string CachedString11120() => StringCache[11120] ?? DecodeAndCache(11120,137408,7);

	public static string CachedString11121() => StringCache[11121] ?? DecodeAndCache(11121,137415,18);

	public static string CachedString11122() => StringCache[11122] ?? DecodeAndCache(11122,137433,7);

	public static string CachedString11123() => StringCache[11123] ?? DecodeAndCache(11123,137440,10);

	public static string CachedString11124() => StringCache[11124] ?? DecodeAndCache(11124,137450,7);

	public static string CachedString11125() => StringCache[11125] ?? DecodeAndCache(11125,137457,24);

	public static string CachedString11126() => StringCache[11126] ?? DecodeAndCache(11126,137481,7);

	public static string CachedString11127() => StringCache[11127] ?? DecodeAndCache(11127,137488,15);

	public static string CachedString11128() => StringCache[11128] ?? DecodeAndCache(11128,137503,7);

	public static string CachedString11129() => StringCache[11129] ?? DecodeAndCache(11129,137510,15);

	public static string CachedString11130() => StringCache[11130] ?? DecodeAndCache(11130,137525,7);

	public static string CachedString11131() => StringCache[11131] ?? DecodeAndCache(11131,137532,27);

	public static string CachedString11132() => StringCache[11132] ?? DecodeAndCache(11132,137559,7);

	public static string CachedString11133() => StringCache[11133] ?? DecodeAndCache(11133,137566,21);

	public static string CachedString11134() => StringCache[11134] ?? DecodeAndCache(11134,137587,7);

	/// <summary>
	/// A length of 19 appears alongside the more common 18 and 21. Each length is copied exactly as
	/// given, from 137594 to 137613, and 137613 is where 11136 starts.
	/// </summary>
	public static string CachedString11135() => StringCache[11135] ?? DecodeAndCache(11135,137594,19);

	public static string CachedString11136() => StringCache[11136] ?? DecodeAndCache(11136,137613,7);

	public static string CachedString11137() => StringCache[11137] ?? DecodeAndCache(11137,137620,18);

	public static string CachedString11138() => StringCache[11138] ?? DecodeAndCache(11138,137638,7);

	public static string CachedString11139() => StringCache[11139] ?? DecodeAndCache(11139,137645,21);

	public static string CachedString11140() => StringCache[11140] ?? DecodeAndCache(11140,137666,7);

	public static string CachedString11141() => StringCache[11141] ?? DecodeAndCache(11141,137673,19);

	public static string CachedString11142() => StringCache[11142] ?? DecodeAndCache(11142,137692,7);

	public static string CachedString11143() => StringCache[11143] ?? DecodeAndCache(11143,137699,18);

	public static string CachedString11144() => StringCache[11144] ?? DecodeAndCache(11144,137717,7);

	public static string CachedString11145() => StringCache[11145] ?? DecodeAndCache(11145,137724,13);

	public static string CachedString11146() => StringCache[11146] ?? DecodeAndCache(11146,137737,7);

	public static string CachedString11147() => StringCache[11147] ?? DecodeAndCache(11147,137744,7);

	public static string CachedString11148() => StringCache[11148] ?? DecodeAndCache(11148,137751,7);

	public static string CachedString11149() => StringCache[11149] ?? DecodeAndCache(11149,137758,8);

	public static string CachedString11150() => StringCache[11150] ?? DecodeAndCache(11150,137766,7);

	public static string CachedString11151() => StringCache[11151] ?? DecodeAndCache(11151,137773,7);

	public static string CachedString11152() => StringCache[11152] ?? DecodeAndCache(11152,137780,7);

	public static string CachedString11153() => StringCache[11153] ?? DecodeAndCache(11153,137787,7);

	public static string CachedString11154() => StringCache[11154] ?? DecodeAndCache(11154,137794,7);

	public static string CachedString11155() => StringCache[11155] ?? DecodeAndCache(11155,137801,7);

	public static string CachedString11156() => StringCache[11156] ?? DecodeAndCache(11156,137808,8);

	public static string CachedString11157() => StringCache[11157] ?? DecodeAndCache(11157,137816,7);

	public static string CachedString11158() => StringCache[11158] ?? DecodeAndCache(11158,137823,13);

	public static string CachedString11159() => StringCache[11159] ?? DecodeAndCache(11159,137836,7);

	public static string CachedString11160() => StringCache[11160] ?? DecodeAndCache(11160,137843,7);

	public static string CachedString11161() => StringCache[11161] ?? DecodeAndCache(11161,137850,7);

	public static string CachedString11162() => StringCache[11162] ?? DecodeAndCache(11162,137857,7);

	public static string CachedString11163() => StringCache[11163] ?? DecodeAndCache(11163,137864,13);

	public static string CachedString11164() => StringCache[11164] ?? DecodeAndCache(11164,137877,7);

	public static string CachedString11165() => StringCache[11165] ?? DecodeAndCache(11165,137884,21);

	public static string CachedString11166() => StringCache[11166] ?? DecodeAndCache(11166,137905,7);

	public static string CachedString11167() => StringCache[11167] ?? DecodeAndCache(11167,137912,15);

	public static string CachedString11168() => StringCache[11168] ?? DecodeAndCache(11168,137927,7);

	public static string CachedString11169() => StringCache[11169] ?? DecodeAndCache(11169,137934,8);

	public static string CachedString11170() => StringCache[11170] ?? DecodeAndCache(11170,137942,7);

	public static string CachedString11171() => StringCache[11171] ?? DecodeAndCache(11171,137949,7);

	public static string CachedString11172() => StringCache[11172] ?? DecodeAndCache(11172,137956,7);

	public static string CachedString11173() => StringCache[11173] ?? DecodeAndCache(11173,137963,13);

	public static string CachedString11174() => StringCache[11174] ?? DecodeAndCache(11174,137976,7);

	public static string CachedString11175() => StringCache[11175] ?? DecodeAndCache(11175,137983,18);

	public static string CachedString11176() => StringCache[11176] ?? DecodeAndCache(11176,138001,7);

	public static string CachedString11177() => StringCache[11177] ?? DecodeAndCache(11177,138008,15);

	public static string CachedString11178() => StringCache[11178] ?? DecodeAndCache(11178,138023,7);

	public static string CachedString11179() => StringCache[11179] ?? DecodeAndCache(11179,138030,7);

	public static string CachedString11180() => StringCache[11180] ?? DecodeAndCache(11180,138037,10);

	public static string CachedString11181() => StringCache[11181] ?? DecodeAndCache(11181,138047,7);

	public static string CachedString11182() => StringCache[11182] ?? DecodeAndCache(11182,138054,13);

	public static string CachedString11183() => StringCache[11183] ?? DecodeAndCache(11183,138067,7);

	public static string CachedString11184() => StringCache[11184] ?? DecodeAndCache(11184,138074,13);

	public static string CachedString11185() => StringCache[11185] ?? DecodeAndCache(11185,138087,7);

	public static string CachedString11186() => StringCache[11186] ?? DecodeAndCache(11186,138094,7);

	public static string CachedString11187() => StringCache[11187] ?? DecodeAndCache(11187,138101,13);

	public static string CachedString11188() => StringCache[11188] ?? DecodeAndCache(11188,138114,7);

	public static string CachedString11189() => StringCache[11189] ?? DecodeAndCache(11189,138121,7);

	public static string CachedString11190() => StringCache[11190] ?? DecodeAndCache(11190,138128,18);

	public static string CachedString11191() => StringCache[11191] ?? DecodeAndCache(11191,138146,7);

	public static string CachedString11192() => StringCache[11192] ?? DecodeAndCache(11192,138153,21);

	public static string CachedString11193() => StringCache[11193] ?? DecodeAndCache(11193,138174,7);

	public static string CachedString11194() => StringCache[11194] ?? DecodeAndCache(11194,138181,24);

	public static string CachedString11195() => StringCache[11195] ?? DecodeAndCache(11195,138205,7);

	public static string CachedString11196() => StringCache[11196] ?? DecodeAndCache(11196,138212,19);

	public static string CachedString11197() => StringCache[11197] ?? DecodeAndCache(11197,138231,7);

	public static string CachedString11198() => StringCache[11198] ?? DecodeAndCache(11198,138238,24);

	public static string CachedString11199() => StringCache[11199] ?? DecodeAndCache(11199,138262,7);

	public static string CachedString11200() => StringCache[11200] ?? DecodeAndCache(11200,138269,10);

	public static string CachedString11201() => StringCache[11201] ?? DecodeAndCache(11201,138279,7);

	public static string CachedString11202() => StringCache[11202] ?? DecodeAndCache(11202,138286,24);

	public static string CachedString11203() => StringCache[11203] ?? DecodeAndCache(11203,138310,7);

	public static string CachedString11204() => StringCache[11204] ?? DecodeAndCache(11204,138317,10);

	public static string CachedString11205() => StringCache[11205] ?? DecodeAndCache(11205,138327,7);

	public static string CachedString11206() => StringCache[11206] ?? DecodeAndCache(11206,138334,10);

	public static string CachedString11207() => StringCache[11207] ?? DecodeAndCache(11207,138344,7);

	public static string CachedString11208() => StringCache[11208] ?? DecodeAndCache(11208,138351,27);

	public static string CachedString11209() => StringCache[11209] ?? DecodeAndCache(11209,138378,7);

	public static string CachedString11210() => StringCache[11210] ?? DecodeAndCache(11210,138385,13);

	public static string CachedString11211() => StringCache[11211] ?? DecodeAndCache(11211,138398,7);

	public static string CachedString11212() => StringCache[11212] ?? DecodeAndCache(11212,138405,19);

	public static string CachedString11213() => StringCache[11213] ?? DecodeAndCache(11213,138424,7);

	public static string CachedString11214() => StringCache[11214] ?? DecodeAndCache(11214,138431,7);

	public static string CachedString11215() => StringCache[11215] ?? DecodeAndCache(11215,138438,7);

	public static string CachedString11216() => StringCache[11216] ?? DecodeAndCache(11216,138445,15);

	public static string CachedString11217() => StringCache[11217] ?? DecodeAndCache(11217,138460,7);

	public static string CachedString11218() => StringCache[11218] ?? DecodeAndCache(11218,138467,7);

	public static string CachedString11219() => StringCache[11219] ?? DecodeAndCache(11219,138474,7);

	public static string CachedString11220() => StringCache[11220] ?? DecodeAndCache(11220,138481,15);

	public static string CachedString11221() => StringCache[11221] ?? DecodeAndCache(11221,138496,7);

	public static string CachedString11222() => StringCache[11222] ?? DecodeAndCache(11222,138503,13);

	public static string CachedString11223() => StringCache[11223] ?? DecodeAndCache(11223,138516,7);

	public static string CachedString11224() => StringCache[11224] ?? DecodeAndCache(11224,138523,19);

	public static string CachedString11225() => StringCache[11225] ?? DecodeAndCache(11225,138542,7);

	public static string CachedString11226() => StringCache[11226] ?? DecodeAndCache(11226,138549,15);

	public static string CachedString11227() => StringCache[11227] ?? DecodeAndCache(11227,138564,7);

	public static string CachedString11228() => StringCache[11228] ?? DecodeAndCache(11228,138571,10);

	public static string CachedString11229() => StringCache[11229] ?? DecodeAndCache(11229,138581,7);

	public static string CachedString11230() => StringCache[11230] ?? DecodeAndCache(11230,138588,21);

	public static string CachedString11231() => StringCache[11231] ?? DecodeAndCache(11231,138609,7);

	public static string CachedString11232() => StringCache[11232] ?? DecodeAndCache(11232,138616,18);

	public static string CachedString11233() => StringCache[11233] ?? DecodeAndCache(11233,138634,7);

	public static string CachedString11234() => StringCache[11234] ?? DecodeAndCache(11234,138641,13);

	public static string CachedString11235() => StringCache[11235] ?? DecodeAndCache(11235,138654,7);

	public static string CachedString11236() => StringCache[11236] ?? DecodeAndCache(11236,138661,18);

	public static string CachedString11237() => StringCache[11237] ?? DecodeAndCache(11237,138679,7);

	public static string CachedString11238() => StringCache[11238] ?? DecodeAndCache(11238,138686,7);

	public static string CachedString11239() => StringCache[11239] ?? DecodeAndCache(11239,138693,7);

	public static string CachedString11240() => StringCache[11240] ?? DecodeAndCache(11240,138700,13);

	public static string CachedString11241() => StringCache[11241] ?? DecodeAndCache(11241,138713,7);

	public static string CachedString11242() => StringCache[11242] ?? DecodeAndCache(11242,138720,13);

	public static string CachedString11243() => StringCache[11243] ?? DecodeAndCache(11243,138733,7);

	public static string CachedString11244() => StringCache[11244] ?? DecodeAndCache(11244,138740,10);

	public static string CachedString11245() => StringCache[11245] ?? DecodeAndCache(11245,138750,7);

	public static string CachedString11246() => StringCache[11246] ?? DecodeAndCache(11246,138757,21);

	public static string CachedString11247() => StringCache[11247] ?? DecodeAndCache(11247,138778,7);

	public static string CachedString11248() => StringCache[11248] ?? DecodeAndCache(11248,138785,8);

	public static string CachedString11249() => StringCache[11249] ?? DecodeAndCache(11249,138793,7);

	public static string CachedString11250() => StringCache[11250] ?? DecodeAndCache(11250,138800,15);

	public static string CachedString11251() => StringCache[11251] ?? DecodeAndCache(11251,138815,7);

	public static string CachedString11252() => StringCache[11252] ?? DecodeAndCache(11252,138822,19);

	public static string CachedString11253() => StringCache[11253] ?? DecodeAndCache(11253,138841,7);

	public static string CachedString11254() => StringCache[11254] ?? DecodeAndCache(11254,138848,7);

	public static string CachedString11255() => StringCache[11255] ?? DecodeAndCache(11255,138855,10);

	public static string CachedString11256() => StringCache[11256] ?? DecodeAndCache(11256,138865,7);

	public static string CachedString11257() => StringCache[11257] ?? DecodeAndCache(11257,138872,7);

	public static string CachedString11258() => StringCache[11258] ?? DecodeAndCache(11258,138879,7);

	public static string CachedString11259() => StringCache[11259] ?? DecodeAndCache(11259,138886,21);

	public static string CachedString11260() => StringCache[11260] ?? DecodeAndCache(11260,138907,7);

	public static string CachedString11261() => StringCache[11261] ?? DecodeAndCache(11261,138914,21);

	public static string CachedString11262() => StringCache[11262] ?? DecodeAndCache(11262,138935,7);

	public static string CachedString11263() => StringCache[11263] ?? DecodeAndCache(11263,138942,21);

	public static string CachedString11264() => StringCache[11264] ?? DecodeAndCache(11264,138963,7);

	public static string CachedString11265() => StringCache[11265] ?? DecodeAndCache(11265,138970,7);

	public static string CachedString11266() => StringCache[11266] ?? DecodeAndCache(11266,138977,7);

	public static string CachedString11267() => StringCache[11267] ?? DecodeAndCache(11267,138984,13);

	public static string CachedString11268() => StringCache[11268] ?? DecodeAndCache(11268,138997,7);

	public static string CachedString11269() => StringCache[11269] ?? DecodeAndCache(11269,139004,13);

	public static string CachedString11270() => StringCache[11270] ?? DecodeAndCache(11270,139017,7);

	public static string CachedString11271() => StringCache[11271] ?? DecodeAndCache(11271,139024,8);

	public static string CachedString11272() => StringCache[11272] ?? DecodeAndCache(11272,139032,7);

	public static string CachedString11273() => StringCache[11273] ?? DecodeAndCache(11273,139039,10);

	public static string CachedString11274() => StringCache[11274] ?? DecodeAndCache(11274,139049,7);

	public static string CachedString11275() => StringCache[11275] ?? DecodeAndCache(11275,139056,7);

	public static string CachedString11276() => StringCache[11276] ?? DecodeAndCache(11276,139063,7);

	public static string CachedString11277() => StringCache[11277] ?? DecodeAndCache(11277,139070,10);

	public static string CachedString11278() => StringCache[11278] ?? DecodeAndCache(11278,139080,7);

	public static string CachedString11279() => StringCache[11279] ?? DecodeAndCache(11279,139087,18);

	public static string CachedString11280() => StringCache[11280] ?? DecodeAndCache(11280,139105,7);

	public static string CachedString11281() => StringCache[11281] ?? DecodeAndCache(11281,139112,13);

	public static string CachedString11282() => StringCache[11282] ?? DecodeAndCache(11282,139125,7);

	public static string CachedString11283() => StringCache[11283] ?? DecodeAndCache(11283,139132,10);

	public static string CachedString11284() => StringCache[11284] ?? DecodeAndCache(11284,139142,7);

	public static string CachedString11285() => StringCache[11285] ?? DecodeAndCache(11285,139149,7);

	public static string CachedString11286() => StringCache[11286] ?? DecodeAndCache(11286,139156,7);

	public static string CachedString11287() => StringCache[11287] ?? DecodeAndCache(11287,139163,13);

	public static string CachedString11288() => StringCache[11288] ?? DecodeAndCache(11288,139176,7);

	public static string CachedString11289() => StringCache[11289] ?? DecodeAndCache(11289,139183,10);

	public static string CachedString11290() => StringCache[11290] ?? DecodeAndCache(11290,139193,7);

	public static string CachedString11291() => StringCache[11291] ?? DecodeAndCache(11291,139200,7);

	public static string CachedString11292() => StringCache[11292] ?? DecodeAndCache(11292,139207,7);

	public static string CachedString11293() => StringCache[11293] ?? DecodeAndCache(11293,139214,7);

	public static string CachedString11294() => StringCache[11294] ?? DecodeAndCache(11294,139221,7);

	public static string CachedString11295() => StringCache[11295] ?? DecodeAndCache(11295,139228,7);

	public static string CachedString11296() => StringCache[11296] ?? DecodeAndCache(11296,139235,13);

	public static string CachedString11297() => StringCache[11297] ?? DecodeAndCache(11297,139248,7);

	public static string CachedString11298() => StringCache[11298] ?? DecodeAndCache(11298,139255,13);

	public static string CachedString11299() => StringCache[11299] ?? DecodeAndCache(11299,139268,7);

	public static string CachedString11300() => StringCache[11300] ?? DecodeAndCache(11300,139275,7);

	public static string CachedString11301() => StringCache[11301] ?? DecodeAndCache(11301,139282,7);

	public static string CachedString11302() => StringCache[11302] ?? DecodeAndCache(11302,139289,7);

	public static string CachedString11303() => StringCache[11303] ?? DecodeAndCache(11303,139296,7);

	public static string CachedString11304() => StringCache[11304] ?? DecodeAndCache(11304,139303,10);

	public static string CachedString11305() => StringCache[11305] ?? DecodeAndCache(11305,139313,7);

	public static string CachedString11306() => StringCache[11306] ?? DecodeAndCache(11306,139320,8);

	public static string CachedString11307() => StringCache[11307] ?? DecodeAndCache(11307,139328,7);

	public static string CachedString11308() => StringCache[11308] ?? DecodeAndCache(11308,139335,15);

	public static string CachedString11309() => StringCache[11309] ?? DecodeAndCache(11309,139350,7);

	public static string CachedString11310() => StringCache[11310] ?? DecodeAndCache(11310,139357,7);

	public static string CachedString11311() => StringCache[11311] ?? DecodeAndCache(11311,139364,7);

	public static string CachedString11312() => StringCache[11312] ?? DecodeAndCache(11312,139371,18);

	public static string CachedString11313() => StringCache[11313] ?? DecodeAndCache(11313,139389,7);

	public static string CachedString11314() => StringCache[11314] ?? DecodeAndCache(11314,139396,8);

	public static string CachedString11315() => StringCache[11315] ?? DecodeAndCache(11315,139404,7);

	/// <summary>
	/// This 4-unit entry covers 139411 to 139415. Because 11317 begins at 139415, any change here
	/// moves every later offset by the same difference.
	/// </summary>
	public static string CachedString11316() => StringCache[11316] ?? DecodeAndCache(11316,139411,4);

	public static string CachedString11317() => StringCache[11317] ?? DecodeAndCache(11317,139415,7);

	public static string CachedString11318() => StringCache[11318] ?? DecodeAndCache(11318,139422,7);

	public static string CachedString11319() => StringCache[11319] ?? DecodeAndCache(11319,139429,8);

	public static string CachedString11320() => StringCache[11320] ?? DecodeAndCache(11320,139437,7);

	public static string CachedString11321() => StringCache[11321] ?? DecodeAndCache(11321,139444,24);

	public static string CachedString11322() => StringCache[11322] ?? DecodeAndCache(11322,139468,7);

	public static string CachedString11323() => StringCache[11323] ?? DecodeAndCache(11323,139475,15);

	public static string CachedString11324() => StringCache[11324] ?? DecodeAndCache(11324,139490,7);

	public static string CachedString11325() => StringCache[11325] ?? DecodeAndCache(11325,139497,10);

	public static string CachedString11326() => StringCache[11326] ?? DecodeAndCache(11326,139507,7);

	public static string CachedString11327() => StringCache[11327] ?? DecodeAndCache(11327,139514,24);

	public static string CachedString11328() => StringCache[11328] ?? DecodeAndCache(11328,139538,7);

	public static string CachedString11329() => StringCache[11329] ?? DecodeAndCache(11329,139545,13);

	public static string CachedString11330() => StringCache[11330] ?? DecodeAndCache(11330,139558,7);

	public static string CachedString11331() => StringCache[11331] ?? DecodeAndCache(11331,139565,7);

	public static string CachedString11332() => StringCache[11332] ?? DecodeAndCache(11332,139572,7);

	public static string CachedString11333() => StringCache[11333] ?? DecodeAndCache(11333,139579,19);

	public static string CachedString11334() => StringCache[11334] ?? DecodeAndCache(11334,139598,7);

	public static string CachedString11335() => StringCache[11335] ?? DecodeAndCache(11335,139605,13);

	public static string CachedString11336() => StringCache[11336] ?? DecodeAndCache(11336,139618,7);

	public static string CachedString11337() => StringCache[11337] ?? DecodeAndCache(11337,139625,10);

	public static string CachedString11338() => StringCache[11338] ?? DecodeAndCache(11338,139635,7);

	public static string CachedString11339() => StringCache[11339] ?? DecodeAndCache(11339,139642,8);

	public static string CachedString11340() => StringCache[11340] ?? DecodeAndCache(11340,139650,7);

	public static string CachedString11341() => StringCache[11341] ?? DecodeAndCache(11341,139657,7);

	public static string CachedString11342() => StringCache[11342] ?? DecodeAndCache(11342,139664,7);

	public static string CachedString11343() => StringCache[11343] ?? DecodeAndCache(11343,139671,8);

	public static string CachedString11344() => StringCache[11344] ?? DecodeAndCache(11344,139679,7);

	public static string CachedString11345() => StringCache[11345] ?? DecodeAndCache(11345,139686,24);

	public static string CachedString11346() => StringCache[11346] ?? DecodeAndCache(11346,139710,7);

	public static string CachedString11347() => StringCache[11347] ?? DecodeAndCache(11347,139717,18);

	public static string CachedString11348() => StringCache[11348] ?? DecodeAndCache(11348,139735,7);

	public static string CachedString11349() => StringCache[11349] ?? DecodeAndCache(11349,139742,18);

	public static string CachedString11350() => StringCache[11350] ?? DecodeAndCache(11350,139760,7);

	public static string CachedString11351() => StringCache[11351] ?? DecodeAndCache(11351,139767,21);

	public static string CachedString11352() => StringCache[11352] ?? DecodeAndCache(11352,139788,7);

	public static string CachedString11353() => StringCache[11353] ?? DecodeAndCache(11353,139795,13);

	public static string CachedString11354() => StringCache[11354] ?? DecodeAndCache(11354,139808,7);

	public static string CachedString11355() => StringCache[11355] ?? DecodeAndCache(11355,139815,10);

	public static string CachedString11356() => StringCache[11356] ?? DecodeAndCache(11356,139825,7);

	public static string CachedString11357() => StringCache[11357] ?? DecodeAndCache(11357,139832,10);

	public static string CachedString11358() => StringCache[11358] ?? DecodeAndCache(11358,139842,7);

	public static string CachedString11359() => StringCache[11359] ?? DecodeAndCache(11359,139849,10);

	public static string CachedString11360() => StringCache[11360] ?? DecodeAndCache(11360,139859,7);

	/// <summary>
	/// This 4-unit entry covers 139866 to 139870, and 11362 begins there.
	/// </summary>
	public static string CachedString11361() => StringCache[11361] ?? DecodeAndCache(11361,139866,4);

	public static string CachedString11362() => StringCache[11362] ?? DecodeAndCache(11362,139870,7);

	public static string CachedString11363() => StringCache[11363] ?? DecodeAndCache(11363,139877,7);

	public static string CachedString11364() => StringCache[11364] ?? DecodeAndCache(11364,139884,7);

	public static string CachedString11365() => StringCache[11365] ?? DecodeAndCache(11365,139891,8);

	public static string CachedString11366() => StringCache[11366] ?? DecodeAndCache(11366,139899,7);

	public static string CachedString11367() => StringCache[11367] ?? DecodeAndCache(11367,139906,7);

	public static string CachedString11368() => StringCache[11368] ?? DecodeAndCache(11368,139913,7);

	public static string CachedString11369() => StringCache[11369] ?? DecodeAndCache(11369,139920,10);

	public static string CachedString11370() => StringCache[11370] ?? DecodeAndCache(11370,139930,7);

	public static string CachedString11371() => StringCache[11371] ?? DecodeAndCache(11371,139937,7);

	public static string CachedString11372() => StringCache[11372] ?? DecodeAndCache(11372,139944,7);

	public static string CachedString11373() => StringCache[11373] ?? DecodeAndCache(11373,139951,19);

	public static string CachedString11374() => StringCache[11374] ?? DecodeAndCache(11374,139970,7);

	public static string CachedString11375() => StringCache[11375] ?? DecodeAndCache(11375,139977,7);

	public static string CachedString11376() => StringCache[11376] ?? DecodeAndCache(11376,139984,7);

	public static string CachedString11377() => StringCache[11377] ?? DecodeAndCache(11377,139991,7);

	public static string CachedString11378() => StringCache[11378] ?? DecodeAndCache(11378,139998,8);

	public static string CachedString11379() => StringCache[11379] ?? DecodeAndCache(11379,140006,7);

	public static string CachedString11380() => StringCache[11380] ?? DecodeAndCache(11380,140013,7);

	public static string CachedString11381() => StringCache[11381] ?? DecodeAndCache(11381,140020,7);

	public static string CachedString11382() => StringCache[11382] ?? DecodeAndCache(11382,140027,7);

	public static string CachedString11383() => StringCache[11383] ?? DecodeAndCache(11383,140034,7);

	public static string CachedString11384() => StringCache[11384] ?? DecodeAndCache(11384,140041,8);

	public static string CachedString11385() => StringCache[11385] ?? DecodeAndCache(11385,140049,7);

	public static string CachedString11386() => StringCache[11386] ?? DecodeAndCache(11386,140056,15);

	/// <summary>
	/// This is the last entry in the run. It spans 140071 to 140078, so the whole block runs from
	/// 136265 to 140078, which is 3813 units across the 386 entries 11002 to 11387. To keep the run
	/// unbroken, an entry appended after this one would start at 140078 and use entry number 11388.
	/// </summary>
	public static string CachedString11387() => StringCache[11387] ?? DecodeAndCache(11387,140071,7);
	}
}
