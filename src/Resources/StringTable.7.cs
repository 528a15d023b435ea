namespace Resources
{
	internal partial class StringTable
	{
		/// <summary>
		/// This block serves ids 13315 through 13702, one accessor per id with no gaps. Every
		/// accessor follows the same pattern: it reads Cache at its own id and calls DecodeString
		/// only when that slot is null. The offsets are contiguous, so each one equals the previous
		/// offset plus the previous length. For example, 13315 starts at 185697 with length 10, so
		/// 13316 starts at 185707. The block covers 185697 up to 193009, which is 7312 units in
		/// all.
		/// </summary>
		public static string GetString13315()
		{
			// The first argument to DecodeString repeats the Cache index. The two must stay equal
			// so that the slot checked and the entry decoded are the same id. Because ?? tests
			// only for null, a slot that is still null sends the call on to DecodeString every
			// time.
			return Cache[13315] ?? DecodeString(13315, 185697, 10);
		}

		public static string GetString13316()
		{
			// Every accessor below this first pair adds its length to its offset to give the next
			// start. For this one, 185707 + 14 = 185721.
			return Cache[13316] ?? DecodeString(13316, 185707, 14);
		}

		public static string GetString13317()
		{
			return Cache[13317] ?? DecodeString(13317, 185721, 13);
		}

		public static string GetString13318()
		{
			return Cache[13318] ?? DecodeString(13318, 185734, 19);
		}

		public static string GetString13319()
		{
			// This is the longest entry in the block, 433 units starting at 185753, so 13320
			// starts at 185753 + 433 = 186186. Changing this length without moving every later
			// offset by the same amount makes each later entry read from the wrong place.
			return Cache[13319] ?? DecodeString(13319, 185753, 433);
		}

		public static string GetString13320()
		{
			// This is the second long entry: 431 units from 186186, ending at 186617 where 13321
			// begins. Together with 13319 it covers 864 units, more than a tenth of the 7312 this
			// block spans.
			return Cache[13320] ?? DecodeString(13320, 186186, 431);
		}

		public static string GetString13321()
		{
			return Cache[13321] ?? DecodeString(13321, 186617, 15);
		}

		public static string GetString13322()
		{
			return Cache[13322] ?? DecodeString(13322, 186632, 12);
		}

		public static string GetString13323()
		{
			return Cache[13323] ?? DecodeString(13323, 186644, 17);
		}

		public static string GetString13324()
		{
			return Cache[13324] ?? DecodeString(13324, 186661, 23);
		}

		public static string GetString13325()
		{
			return Cache[13325] ?? DecodeString(13325, 186684, 18);
		}

		public static string GetString13326()
		{
			return Cache[13326] ?? DecodeString(13326, 186702, 8);
		}

		public static string GetString13327()
		{
			return Cache[13327] ?? DecodeString(13327, 186710, 11);
		}

		public static string GetString13328()
		{
			return Cache[13328] ?? DecodeString(13328, 186721, 14);
		}

		public static string GetString13329()
		{
			return Cache[13329] ?? DecodeString(13329, 186735, 20);
		}

		public static string GetString13330()
		{
			return Cache[13330] ?? DecodeString(13330, 186755, 30);
		}

		public static string GetString13331()
		{
			return Cache[13331] ?? DecodeString(13331, 186785, 35);
		}

		public static string GetString13332()
		{
			// 84 units from 186820, so 13333 begins at 186904.
			return Cache[13332] ?? DecodeString(13332, 186820, 84);
		}

		public static string GetString13333()
		{
			// Both 13333 and 13348 have length 96, but their offsets differ (186904 here, 187199
			// there). Equal lengths do not make the two entries share a range.
			return Cache[13333] ?? DecodeString(13333, 186904, 96);
		}

		public static string GetString13334()
		{
			return Cache[13334] ?? DecodeString(13334, 187000, 21);
		}

		public static string GetString13335()
		{
			return Cache[13335] ?? DecodeString(13335, 187021, 22);
		}

		public static string GetString13336()
		{
			return Cache[13336] ?? DecodeString(13336, 187043, 5);
		}

		public static string GetString13337()
		{
			return Cache[13337] ?? DecodeString(13337, 187048, 8);
		}

		public static string GetString13338()
		{
			return Cache[13338] ?? DecodeString(13338, 187056, 9);
		}

		public static string GetString13339()
		{
			return Cache[13339] ?? DecodeString(13339, 187065, 6);
		}

		public static string GetString13340()
		{
			return Cache[13340] ?? DecodeString(13340, 187071, 12);
		}

		public static string GetString13341()
		{
			return Cache[13341] ?? DecodeString(13341, 187083, 9);
		}

		public static string GetString13342()
		{
			return Cache[13342] ?? DecodeString(13342, 187092, 15);
		}

		public static string GetString13343()
		{
			return Cache[13343] ?? DecodeString(13343, 187107, 17);
		}

		public static string GetString13344()
		{
			return Cache[13344] ?? DecodeString(13344, 187124, 20);
		}

		public static string GetString13345()
		{
			return Cache[13345] ?? DecodeString(13345, 187144, 27);
		}

		public static string GetString13346()
		{
			return Cache[13346] ?? DecodeString(13346, 187171, 17);
		}

		public static string GetString13347()
		{
			return Cache[13347] ?? DecodeString(13347, 187188, 11);
		}

		public static string GetString13348()
		{
			// Same length as 13333, 96 units. This range runs from 187199 to 187295, and 13349
			// starts at 187295.
			return Cache[13348] ?? DecodeString(13348, 187199, 96);
		}

		public static string GetString13349()
		{
			return Cache[13349] ?? DecodeString(13349, 187295, 34);
		}

		public static string GetString13350()
		{
			return Cache[13350] ?? DecodeString(13350, 187329, 33);
		}

		public static string GetString13351()
		{
			// 63 units from 187362. 13352 starts at 187425.
			return Cache[13351] ?? DecodeString(13351, 187362, 63);
		}

		public static string GetString13352()
		{
			return Cache[13352] ?? DecodeString(13352, 187425, 10);
		}

		public static string GetString13353()
		{
			return Cache[13353] ?? DecodeString(13353, 187435, 18);
		}

		public static string GetString13354()
		{
			return Cache[13354] ?? DecodeString(13354, 187453, 24);
		}

		public static string GetString13355()
		{
			return Cache[13355] ?? DecodeString(13355, 187477, 18);
		}

		public static string GetString13356()
		{
			return Cache[13356] ?? DecodeString(13356, 187495, 34);
		}

		public static string GetString13357()
		{
			return Cache[13357] ?? DecodeString(13357, 187529, 15);
		}

		public static string GetString13358()
		{
			return Cache[13358] ?? DecodeString(13358, 187544, 14);
		}

		public static string GetString13359()
		{
			return Cache[13359] ?? DecodeString(13359, 187558, 28);
		}

		public static string GetString13360()
		{
			return Cache[13360] ?? DecodeString(13360, 187586, 8);
		}

		public static string GetString13361()
		{
			return Cache[13361] ?? DecodeString(13361, 187594, 8);
		}

		public static string GetString13362()
		{
			return Cache[13362] ?? DecodeString(13362, 187602, 29);
		}

		public static string GetString13363()
		{
			return Cache[13363] ?? DecodeString(13363, 187631, 9);
		}

		public static string GetString13364()
		{
			return Cache[13364] ?? DecodeString(13364, 187640, 9);
		}

		public static string GetString13365()
		{
			return Cache[13365] ?? DecodeString(13365, 187649, 20);
		}

		public static string GetString13366()
		{
			return Cache[13366] ?? DecodeString(13366, 187669, 9);
		}

		public static string GetString13367()
		{
			return Cache[13367] ?? DecodeString(13367, 187678, 13);
		}

		public static string GetString13368()
		{
			return Cache[13368] ?? DecodeString(13368, 187691, 13);
		}

		public static string GetString13369()
		{
			return Cache[13369] ?? DecodeString(13369, 187704, 11);
		}

		public static string GetString13370()
		{
			return Cache[13370] ?? DecodeString(13370, 187715, 15);
		}

		public static string GetString13371()
		{
			return Cache[13371] ?? DecodeString(13371, 187730, 3);
		}

		public static string GetString13372()
		{
			return Cache[13372] ?? DecodeString(13372, 187733, 6);
		}

		public static string GetString13373()
		{
			// A 2-unit entry at 187739, after 13371 (3 units) and 13372 (6 units). 13374 starts at
			// 187741.
			return Cache[13373] ?? DecodeString(13373, 187739, 2);
		}

		public static string GetString13374()
		{
			return Cache[13374] ?? DecodeString(13374, 187741, 10);
		}

		public static string GetString13375()
		{
			return Cache[13375] ?? DecodeString(13375, 187751, 10);
		}

		public static string GetString13376()
		{
			return Cache[13376] ?? DecodeString(13376, 187761, 12);
		}

		public static string GetString13377()
		{
			return Cache[13377] ?? DecodeString(13377, 187773, 9);
		}

		public static string GetString13378()
		{
			return Cache[13378] ?? DecodeString(13378, 187782, 10);
		}

		public static string GetString13379()
		{
			// Length 1 is the smallest in this block; no entry has length 0. A one-unit entry
			// still moves the next offset on by one, from 187792 to 187793.
			return Cache[13379] ?? DecodeString(13379, 187792, 1);
		}

		public static string GetString13380()
		{
			return Cache[13380] ?? DecodeString(13380, 187793, 4);
		}

		public static string GetString13381()
		{
			return Cache[13381] ?? DecodeString(13381, 187797, 15);
		}

		public static string GetString13382()
		{
			return Cache[13382] ?? DecodeString(13382, 187812, 14);
		}

		public static string GetString13383()
		{
			return Cache[13383] ?? DecodeString(13383, 187826, 15);
		}

		public static string GetString13384()
		{
			return Cache[13384] ?? DecodeString(13384, 187841, 14);
		}

		public static string GetString13385()
		{
			return Cache[13385] ?? DecodeString(13385, 187855, 14);
		}

		public static string GetString13386()
		{
			return Cache[13386] ?? DecodeString(13386, 187869, 14);
		}

		public static string GetString13387()
		{
			return Cache[13387] ?? DecodeString(13387, 187883, 18);
		}

		public static string GetString13388()
		{
			return Cache[13388] ?? DecodeString(13388, 187901, 17);
		}

		public static string GetString13389()
		{
			return Cache[13389] ?? DecodeString(13389, 187918, 19);
		}

		public static string GetString13390()
		{
			return Cache[13390] ?? DecodeString(13390, 187937, 16);
		}

		public static string GetString13391()
		{
			return Cache[13391] ?? DecodeString(13391, 187953, 19);
		}

		public static string GetString13392()
		{
			// From 13392 through 13397, six entries in a row have length 10. Their offsets step by
			// exactly 10, from 187972 to 188022, and 13398 starts at 188032.
			return Cache[13392] ?? DecodeString(13392, 187972, 10);
		}

		public static string GetString13393()
		{
			return Cache[13393] ?? DecodeString(13393, 187982, 10);
		}

		public static string GetString13394()
		{
			// Lengths of 10 continue unchanged through this run. An edit to any one of these six
			// entries must still keep 13398 at 188032 or move every later offset.
			return Cache[13394] ?? DecodeString(13394, 187992, 10);
		}

		public static string GetString13395()
		{
			return Cache[13395] ?? DecodeString(13395, 188002, 10);
		}

		public static string GetString13396()
		{
			return Cache[13396] ?? DecodeString(13396, 188012, 10);
		}

		public static string GetString13397()
		{
			return Cache[13397] ?? DecodeString(13397, 188022, 10);
		}

		public static string GetString13398()
		{
			// From 13398 through 13401, four entries each have length 4, at 188032, 188036, 188040
			// and 188044. 13402 follows at 188048.
			return Cache[13398] ?? DecodeString(13398, 188032, 4);
		}

		public static string GetString13399()
		{
			return Cache[13399] ?? DecodeString(13399, 188036, 4);
		}

		public static string GetString13400()
		{
			return Cache[13400] ?? DecodeString(13400, 188040, 4);
		}

		public static string GetString13401()
		{
			return Cache[13401] ?? DecodeString(13401, 188044, 4);
		}

		public static string GetString13402()
		{
			return Cache[13402] ?? DecodeString(13402, 188048, 6);
		}

		public static string GetString13403()
		{
			return Cache[13403] ?? DecodeString(13403, 188054, 35);
		}

		public static string GetString13404()
		{
			return Cache[13404] ?? DecodeString(13404, 188089, 34);
		}

		public static string GetString13405()
		{
			return Cache[13405] ?? DecodeString(13405, 188123, 5);
		}

		public static string GetString13406()
		{
			// From 13405 through 13407, three entries each have length 5, at 188123, 188128 and
			// 188133. 13408 then takes 45 units from 188138.
			return Cache[13406] ?? DecodeString(13406, 188128, 5);
		}

		public static string GetString13407()
		{
			return Cache[13407] ?? DecodeString(13407, 188133, 5);
		}

		public static string GetString13408()
		{
			return Cache[13408] ?? DecodeString(13408, 188138, 45);
		}

		public static string GetString13409()
		{
			return Cache[13409] ?? DecodeString(13409, 188183, 5);
		}

		public static string GetString13410()
		{
			// 13409 and 13410 repeat length 5, at 188183 and 188188. They are followed by a
			// 50-unit entry at 188193.
			return Cache[13410] ?? DecodeString(13410, 188188, 5);
		}

		public static string GetString13411()
		{
			return Cache[13411] ?? DecodeString(13411, 188193, 50);
		}

		public static string GetString13412()
		{
			return Cache[13412] ?? DecodeString(13412, 188243, 4);
		}

		public static string GetString13413()
		{
			return Cache[13413] ?? DecodeString(13413, 188247, 4);
		}

		public static string GetString13414()
		{
			return Cache[13414] ?? DecodeString(13414, 188251, 6);
		}

		public static string GetString13415()
		{
			return Cache[13415] ?? DecodeString(13415, 188257, 4);
		}

		public static string GetString13416()
		{
			// 13412, 13413, 13415, 13416 and 13417 are all length 4. 13414 sits between them with
			// length 6, so 13415 starts at 188251 + 6 = 188257.
			return Cache[13416] ?? DecodeString(13416, 188261, 4);
		}

		public static string GetString13417()
		{
			return Cache[13417] ?? DecodeString(13417, 188265, 4);
		}

		public static string GetString13418()
		{
			// 75 units from 188269, so 13419 begins at 188344.
			return Cache[13418] ?? DecodeString(13418, 188269, 75);
		}

		public static string GetString13419()
		{
			return Cache[13419] ?? DecodeString(13419, 188344, 15);
		}

		public static string GetString13420()
		{
			return Cache[13420] ?? DecodeString(13420, 188359, 23);
		}

		public static string GetString13421()
		{
			return Cache[13421] ?? DecodeString(13421, 188382, 4);
		}

		public static string GetString13422()
		{
			// 66 units from 188386, directly after a 4-unit entry at 188382. 13423 starts at
			// 188452.
			return Cache[13422] ?? DecodeString(13422, 188386, 66);
		}

		public static string GetString13423()
		{
			return Cache[13423] ?? DecodeString(13423, 188452, 15);
		}

		public static string GetString13424()
		{
			return Cache[13424] ?? DecodeString(13424, 188467, 32);
		}

		public static string GetString13425()
		{
			return Cache[13425] ?? DecodeString(13425, 188499, 4);
		}

		public static string GetString13426()
		{
			return Cache[13426] ?? DecodeString(13426, 188503, 4);
		}

		public static string GetString13427()
		{
			return Cache[13427] ?? DecodeString(13427, 188507, 4);
		}

		public static string GetString13428()
		{
			return Cache[13428] ?? DecodeString(13428, 188511, 8);
		}

		public static string GetString13429()
		{
			return Cache[13429] ?? DecodeString(13429, 188519, 8);
		}

		public static string GetString13430()
		{
			return Cache[13430] ?? DecodeString(13430, 188527, 30);
		}

		public static string GetString13431()
		{
			return Cache[13431] ?? DecodeString(13431, 188557, 45);
		}

		public static string GetString13432()
		{
			return Cache[13432] ?? DecodeString(13432, 188602, 24);
		}

		public static string GetString13433()
		{
			return Cache[13433] ?? DecodeString(13433, 188626, 13);
		}

		public static string GetString13434()
		{
			return Cache[13434] ?? DecodeString(13434, 188639, 34);
		}

		public static string GetString13435()
		{
			return Cache[13435] ?? DecodeString(13435, 188673, 21);
		}

		public static string GetString13436()
		{
			// 78 units from 188694, so 13437 begins at 188772.
			return Cache[13436] ?? DecodeString(13436, 188694, 78);
		}

		public static string GetString13437()
		{
			return Cache[13437] ?? DecodeString(13437, 188772, 37);
		}

		public static string GetString13438()
		{
			return Cache[13438] ?? DecodeString(13438, 188809, 31);
		}

		public static string GetString13439()
		{
			return Cache[13439] ?? DecodeString(13439, 188840, 4);
		}

		public static string GetString13440()
		{
			return Cache[13440] ?? DecodeString(13440, 188844, 33);
		}

		public static string GetString13441()
		{
			return Cache[13441] ?? DecodeString(13441, 188877, 20);
		}

		public static string GetString13442()
		{
			return Cache[13442] ?? DecodeString(13442, 188897, 4);
		}

		public static string GetString13443()
		{
			return Cache[13443] ?? DecodeString(13443, 188901, 20);
		}

		public static string GetString13444()
		{
			return Cache[13444] ?? DecodeString(13444, 188921, 4);
		}

		public static string GetString13445()
		{
			return Cache[13445] ?? DecodeString(13445, 188925, 20);
		}

		public static string GetString13446()
		{
			return Cache[13446] ?? DecodeString(13446, 188945, 44);
		}

		public static string GetString13447()
		{
			return Cache[13447] ?? DecodeString(13447, 188989, 4);
		}

		public static string GetString13448()
		{
			return Cache[13448] ?? DecodeString(13448, 188993, 20);
		}

		public static string GetString13449()
		{
			return Cache[13449] ?? DecodeString(13449, 189013, 10);
		}

		public static string GetString13450()
		{
			return Cache[13450] ?? DecodeString(13450, 189023, 7);
		}

		public static string GetString13451()
		{
			return Cache[13451] ?? DecodeString(13451, 189030, 45);
		}

		public static string GetString13452()
		{
			return Cache[13452] ?? DecodeString(13452, 189075, 6);
		}

		public static string GetString13453()
		{
			return Cache[13453] ?? DecodeString(13453, 189081, 13);
		}

		public static string GetString13454()
		{
			return Cache[13454] ?? DecodeString(13454, 189094, 8);
		}

		public static string GetString13455()
		{
			return Cache[13455] ?? DecodeString(13455, 189102, 28);
		}

		public static string GetString13456()
		{
			return Cache[13456] ?? DecodeString(13456, 189130, 34);
		}

		public static string GetString13457()
		{
			// At 89 units from 189164 this is the longest entry outside 13319 and 13320. 13458
			// starts at 189164 + 89 = 189253.
			return Cache[13457] ?? DecodeString(13457, 189164, 89);
		}

		public static string GetString13458()
		{
			return Cache[13458] ?? DecodeString(13458, 189253, 19);
		}

		public static string GetString13459()
		{
			return Cache[13459] ?? DecodeString(13459, 189272, 3);
		}

		public static string GetString13460()
		{
			return Cache[13460] ?? DecodeString(13460, 189275, 21);
		}

		public static string GetString13461()
		{
			return Cache[13461] ?? DecodeString(13461, 189296, 47);
		}

		public static string GetString13462()
		{
			// A 2-unit entry at 189343, between a 47-unit and a 33-unit entry. It moves the next
			// offset by only 2, to 189345.
			return Cache[13462] ?? DecodeString(13462, 189343, 2);
		}

		public static string GetString13463()
		{
			return Cache[13463] ?? DecodeString(13463, 189345, 33);
		}

		public static string GetString13464()
		{
			// 57 units from 189378, after a 33-unit entry at 189345. 13465 starts at 189435.
			return Cache[13464] ?? DecodeString(13464, 189378, 57);
		}

		public static string GetString13465()
		{
			return Cache[13465] ?? DecodeString(13465, 189435, 20);
		}

		public static string GetString13466()
		{
			// 13466, 13468 and 13476 all have length 50, at 189455, 189529 and 189618. The entries
			// between them have their own lengths, so these starts are not 50 apart.
			return Cache[13466] ?? DecodeString(13466, 189455, 50);
		}

		public static string GetString13467()
		{
			return Cache[13467] ?? DecodeString(13467, 189505, 24);
		}

		public static string GetString13468()
		{
			return Cache[13468] ?? DecodeString(13468, 189529, 50);
		}

		public static string GetString13469()
		{
			return Cache[13469] ?? DecodeString(13469, 189579, 9);
		}

		public static string GetString13470()
		{
			return Cache[13470] ?? DecodeString(13470, 189588, 11);
		}

		public static string GetString13471()
		{
			return Cache[13471] ?? DecodeString(13471, 189599, 5);
		}

		public static string GetString13472()
		{
			return Cache[13472] ?? DecodeString(13472, 189604, 3);
		}

		public static string GetString13473()
		{
			return Cache[13473] ?? DecodeString(13473, 189607, 5);
		}

		public static string GetString13474()
		{
			return Cache[13474] ?? DecodeString(13474, 189612, 4);
		}

		public static string GetString13475()
		{
			return Cache[13475] ?? DecodeString(13475, 189616, 2);
		}

		public static string GetString13476()
		{
			return Cache[13476] ?? DecodeString(13476, 189618, 50);
		}

		public static string GetString13477()
		{
			return Cache[13477] ?? DecodeString(13477, 189668, 34);
		}

		public static string GetString13478()
		{
			return Cache[13478] ?? DecodeString(13478, 189702, 41);
		}

		public static string GetString13479()
		{
			return Cache[13479] ?? DecodeString(13479, 189743, 19);
		}

		public static string GetString13480()
		{
			return Cache[13480] ?? DecodeString(13480, 189762, 21);
		}

		public static string GetString13481()
		{
			return Cache[13481] ?? DecodeString(13481, 189783, 14);
		}

		public static string GetString13482()
		{
			return Cache[13482] ?? DecodeString(13482, 189797, 5);
		}

		public static string GetString13483()
		{
			return Cache[13483] ?? DecodeString(13483, 189802, 8);
		}

		public static string GetString13484()
		{
			return Cache[13484] ?? DecodeString(13484, 189810, 34);
		}

		public static string GetString13485()
		{
			return Cache[13485] ?? DecodeString(13485, 189844, 28);
		}

		public static string GetString13486()
		{
			return Cache[13486] ?? DecodeString(13486, 189872, 7);
		}

		public static string GetString13487()
		{
			// 19 units from 189879, so 13488 starts at 189898. The 30 units there bring 13489 to
			// 189928.
			return Cache[13487] ?? DecodeString(13487, 189879, 19);
		}

		public static string GetString13488()
		{
			return Cache[13488] ?? DecodeString(13488, 189898, 30);
		}

		public static string GetString13489()
		{
			return Cache[13489] ?? DecodeString(13489, 189928, 7);
		}

		public static string GetString13490()
		{
			return Cache[13490] ?? DecodeString(13490, 189935, 2);
		}

		public static string GetString13491()
		{
			return Cache[13491] ?? DecodeString(13491, 189937, 12);
		}

		public static string GetString13492()
		{
			return Cache[13492] ?? DecodeString(13492, 189949, 16);
		}

		public static string GetString13493()
		{
			return Cache[13493] ?? DecodeString(13493, 189965, 13);
		}

		public static string GetString13494()
		{
			return Cache[13494] ?? DecodeString(13494, 189978, 13);
		}

		public static string GetString13495()
		{
			return Cache[13495] ?? DecodeString(13495, 189991, 13);
		}

		public static string GetString13496()
		{
			return Cache[13496] ?? DecodeString(13496, 190004, 54);
		}

		public static string GetString13497()
		{
			// 50 units from 190058, preceded by a 54-unit entry at 190004. 13498 starts at 190108.
			return Cache[13497] ?? DecodeString(13497, 190058, 50);
		}

		public static string GetString13498()
		{
			return Cache[13498] ?? DecodeString(13498, 190108, 20);
		}

		public static string GetString13499()
		{
			return Cache[13499] ?? DecodeString(13499, 190128, 8);
		}

		public static string GetString13500()
		{
			return Cache[13500] ?? DecodeString(13500, 190136, 7);
		}

		public static string GetString13501()
		{
			return Cache[13501] ?? DecodeString(13501, 190143, 2);
		}

		public static string GetString13502()
		{
			return Cache[13502] ?? DecodeString(13502, 190145, 6);
		}

		public static string GetString13503()
		{
			return Cache[13503] ?? DecodeString(13503, 190151, 6);
		}

		public static string GetString13504()
		{
			return Cache[13504] ?? DecodeString(13504, 190157, 20);
		}

		public static string GetString13505()
		{
			return Cache[13505] ?? DecodeString(13505, 190177, 39);
		}

		public static string GetString13506()
		{
			return Cache[13506] ?? DecodeString(13506, 190216, 34);
		}

		public static string GetString13507()
		{
			return Cache[13507] ?? DecodeString(13507, 190250, 5);
		}

		public static string GetString13508()
		{
			return Cache[13508] ?? DecodeString(13508, 190255, 11);
		}

		public static string GetString13509()
		{
			return Cache[13509] ?? DecodeString(13509, 190266, 7);
		}

		public static string GetString13510()
		{
			return Cache[13510] ?? DecodeString(13510, 190273, 8);
		}

		public static string GetString13511()
		{
			return Cache[13511] ?? DecodeString(13511, 190281, 9);
		}

		public static string GetString13512()
		{
			return Cache[13512] ?? DecodeString(13512, 190290, 7);
		}

		public static string GetString13513()
		{
			return Cache[13513] ?? DecodeString(13513, 190297, 10);
		}

		public static string GetString13514()
		{
			return Cache[13514] ?? DecodeString(13514, 190307, 3);
		}

		public static string GetString13515()
		{
			return Cache[13515] ?? DecodeString(13515, 190310, 24);
		}

		public static string GetString13516()
		{
			return Cache[13516] ?? DecodeString(13516, 190334, 18);
		}

		public static string GetString13517()
		{
			return Cache[13517] ?? DecodeString(13517, 190352, 20);
		}

		public static string GetString13518()
		{
			return Cache[13518] ?? DecodeString(13518, 190372, 14);
		}

		public static string GetString13519()
		{
			return Cache[13519] ?? DecodeString(13519, 190386, 16);
		}

		public static string GetString13520()
		{
			return Cache[13520] ?? DecodeString(13520, 190402, 12);
		}

		public static string GetString13521()
		{
			return Cache[13521] ?? DecodeString(13521, 190414, 13);
		}

		public static string GetString13522()
		{
			return Cache[13522] ?? DecodeString(13522, 190427, 17);
		}

		public static string GetString13523()
		{
			return Cache[13523] ?? DecodeString(13523, 190444, 16);
		}

		public static string GetString13524()
		{
			return Cache[13524] ?? DecodeString(13524, 190460, 10);
		}

		public static string GetString13525()
		{
			return Cache[13525] ?? DecodeString(13525, 190470, 5);
		}

		public static string GetString13526()
		{
			return Cache[13526] ?? DecodeString(13526, 190475, 4);
		}

		public static string GetString13527()
		{
			return Cache[13527] ?? DecodeString(13527, 190479, 4);
		}

		public static string GetString13528()
		{
			return Cache[13528] ?? DecodeString(13528, 190483, 15);
		}

		public static string GetString13529()
		{
			return Cache[13529] ?? DecodeString(13529, 190498, 29);
		}

		public static string GetString13530()
		{
			return Cache[13530] ?? DecodeString(13530, 190527, 3);
		}

		public static string GetString13531()
		{
			return Cache[13531] ?? DecodeString(13531, 190530, 2);
		}

		public static string GetString13532()
		{
			return Cache[13532] ?? DecodeString(13532, 190532, 2);
		}

		public static string GetString13533()
		{
			return Cache[13533] ?? DecodeString(13533, 190534, 10);
		}

		public static string GetString13534()
		{
			// This length-2 entry is one of several short ones between 13531 and 13547. They
			// alternate with lengths of 4, 7, 10 and 12, so the offsets here do not step evenly.
			return Cache[13534] ?? DecodeString(13534, 190544, 2);
		}

		public static string GetString13535()
		{
			return Cache[13535] ?? DecodeString(13535, 190546, 7);
		}

		public static string GetString13536()
		{
			return Cache[13536] ?? DecodeString(13536, 190553, 2);
		}

		public static string GetString13537()
		{
			return Cache[13537] ?? DecodeString(13537, 190555, 4);
		}

		public static string GetString13538()
		{
			return Cache[13538] ?? DecodeString(13538, 190559, 2);
		}

		public static string GetString13539()
		{
			return Cache[13539] ?? DecodeString(13539, 190561, 12);
		}

		public static string GetString13540()
		{
			return Cache[13540] ?? DecodeString(13540, 190573, 2);
		}

		public static string GetString13541()
		{
			return Cache[13541] ?? DecodeString(13541, 190575, 4);
		}

		public static string GetString13542()
		{
			// From 13542 through 13547, six entries each have length 2, at 190579 up to 190589.
			// 13548 starts at 190591, which is 190579 + 6 × 2.
			return Cache[13542] ?? DecodeString(13542, 190579, 2);
		}

		public static string GetString13543()
		{
			return Cache[13543] ?? DecodeString(13543, 190581, 2);
		}

		public static string GetString13544()
		{
			return Cache[13544] ?? DecodeString(13544, 190583, 2);
		}

		public static string GetString13545()
		{
			return Cache[13545] ?? DecodeString(13545, 190585, 2);
		}

		public static string GetString13546()
		{
			return Cache[13546] ?? DecodeString(13546, 190587, 2);
		}

		public static string GetString13547()
		{
			return Cache[13547] ?? DecodeString(13547, 190589, 2);
		}

		public static string GetString13548()
		{
			return Cache[13548] ?? DecodeString(13548, 190591, 9);
		}

		public static string GetString13549()
		{
			return Cache[13549] ?? DecodeString(13549, 190600, 9);
		}

		public static string GetString13550()
		{
			return Cache[13550] ?? DecodeString(13550, 190609, 12);
		}

		public static string GetString13551()
		{
			return Cache[13551] ?? DecodeString(13551, 190621, 28);
		}

		public static string GetString13552()
		{
			return Cache[13552] ?? DecodeString(13552, 190649, 3);
		}

		public static string GetString13553()
		{
			return Cache[13553] ?? DecodeString(13553, 190652, 7);
		}

		public static string GetString13554()
		{
			return Cache[13554] ?? DecodeString(13554, 190659, 10);
		}

		public static string GetString13555()
		{
			return Cache[13555] ?? DecodeString(13555, 190669, 15);
		}

		public static string GetString13556()
		{
			return Cache[13556] ?? DecodeString(13556, 190684, 2);
		}

		public static string GetString13557()
		{
			return Cache[13557] ?? DecodeString(13557, 190686, 10);
		}

		public static string GetString13558()
		{
			return Cache[13558] ?? DecodeString(13558, 190696, 12);
		}

		public static string GetString13559()
		{
			return Cache[13559] ?? DecodeString(13559, 190708, 12);
		}

		public static string GetString13560()
		{
			return Cache[13560] ?? DecodeString(13560, 190720, 15);
		}

		public static string GetString13561()
		{
			return Cache[13561] ?? DecodeString(13561, 190735, 2);
		}

		public static string GetString13562()
		{
			return Cache[13562] ?? DecodeString(13562, 190737, 18);
		}

		public static string GetString13563()
		{
			return Cache[13563] ?? DecodeString(13563, 190755, 22);
		}

		public static string GetString13564()
		{
			return Cache[13564] ?? DecodeString(13564, 190777, 27);
		}

		public static string GetString13565()
		{
			return Cache[13565] ?? DecodeString(13565, 190804, 16);
		}

		public static string GetString13566()
		{
			return Cache[13566] ?? DecodeString(13566, 190820, 5);
		}

		public static string GetString13567()
		{
			return Cache[13567] ?? DecodeString(13567, 190825, 8);
		}

		public static string GetString13568()
		{
			return Cache[13568] ?? DecodeString(13568, 190833, 27);
		}

		public static string GetString13569()
		{
			return Cache[13569] ?? DecodeString(13569, 190860, 25);
		}

		public static string GetString13570()
		{
			return Cache[13570] ?? DecodeString(13570, 190885, 8);
		}

		public static string GetString13571()
		{
			return Cache[13571] ?? DecodeString(13571, 190893, 16);
		}

		public static string GetString13572()
		{
			return Cache[13572] ?? DecodeString(13572, 190909, 7);
		}

		public static string GetString13573()
		{
			return Cache[13573] ?? DecodeString(13573, 190916, 6);
		}

		public static string GetString13574()
		{
			return Cache[13574] ?? DecodeString(13574, 190922, 7);
		}

		public static string GetString13575()
		{
			return Cache[13575] ?? DecodeString(13575, 190929, 15);
		}

		public static string GetString13576()
		{
			return Cache[13576] ?? DecodeString(13576, 190944, 20);
		}

		public static string GetString13577()
		{
			return Cache[13577] ?? DecodeString(13577, 190964, 17);
		}

		public static string GetString13578()
		{
			return Cache[13578] ?? DecodeString(13578, 190981, 8);
		}

		public static string GetString13579()
		{
			return Cache[13579] ?? DecodeString(13579, 190989, 16);
		}

		public static string GetString13580()
		{
			return Cache[13580] ?? DecodeString(13580, 191005, 19);
		}

		public static string GetString13581()
		{
			return Cache[13581] ?? DecodeString(13581, 191024, 18);
		}

		public static string GetString13582()
		{
			return Cache[13582] ?? DecodeString(13582, 191042, 21);
		}

		public static string GetString13583()
		{
			return Cache[13583] ?? DecodeString(13583, 191063, 30);
		}

		public static string GetString13584()
		{
			return Cache[13584] ?? DecodeString(13584, 191093, 15);
		}

		public static string GetString13585()
		{
			return Cache[13585] ?? DecodeString(13585, 191108, 25);
		}

		public static string GetString13586()
		{
			return Cache[13586] ?? DecodeString(13586, 191133, 18);
		}

		public static string GetString13587()
		{
			return Cache[13587] ?? DecodeString(13587, 191151, 19);
		}

		public static string GetString13588()
		{
			return Cache[13588] ?? DecodeString(13588, 191170, 29);
		}

		public static string GetString13589()
		{
			return Cache[13589] ?? DecodeString(13589, 191199, 25);
		}

		public static string GetString13590()
		{
			// 14 units from 191224. 13591 then takes 27 units, starting at 191238.
			return Cache[13590] ?? DecodeString(13590, 191224, 14);
		}

		public static string GetString13591()
		{
			return Cache[13591] ?? DecodeString(13591, 191238, 27);
		}

		public static string GetString13592()
		{
			return Cache[13592] ?? DecodeString(13592, 191265, 18);
		}

		public static string GetString13593()
		{
			return Cache[13593] ?? DecodeString(13593, 191283, 19);
		}

		public static string GetString13594()
		{
			return Cache[13594] ?? DecodeString(13594, 191302, 44);
		}

		public static string GetString13595()
		{
			return Cache[13595] ?? DecodeString(13595, 191346, 17);
		}

		public static string GetString13596()
		{
			return Cache[13596] ?? DecodeString(13596, 191363, 26);
		}

		public static string GetString13597()
		{
			return Cache[13597] ?? DecodeString(13597, 191389, 17);
		}

		public static string GetString13598()
		{
			// From 13598 through 13600, three entries each have length 3, at 191406, 191409 and
			// 191412. 13601 follows at 191415.
			return Cache[13598] ?? DecodeString(13598, 191406, 3);
		}

		public static string GetString13599()
		{
			return Cache[13599] ?? DecodeString(13599, 191409, 3);
		}

		public static string GetString13600()
		{
			return Cache[13600] ?? DecodeString(13600, 191412, 3);
		}

		public static string GetString13601()
		{
			return Cache[13601] ?? DecodeString(13601, 191415, 11);
		}

		public static string GetString13602()
		{
			return Cache[13602] ?? DecodeString(13602, 191426, 4);
		}

		public static string GetString13603()
		{
			return Cache[13603] ?? DecodeString(13603, 191430, 4);
		}

		public static string GetString13604()
		{
			return Cache[13604] ?? DecodeString(13604, 191434, 10);
		}

		public static string GetString13605()
		{
			return Cache[13605] ?? DecodeString(13605, 191444, 44);
		}

		public static string GetString13606()
		{
			// 55 units from 191488, after a 44-unit entry at 191444. 13607 starts at 191543.
			return Cache[13606] ?? DecodeString(13606, 191488, 55);
		}

		public static string GetString13607()
		{
			return Cache[13607] ?? DecodeString(13607, 191543, 17);
		}

		public static string GetString13608()
		{
			return Cache[13608] ?? DecodeString(13608, 191560, 16);
		}

		public static string GetString13609()
		{
			return Cache[13609] ?? DecodeString(13609, 191576, 20);
		}

		public static string GetString13610()
		{
			return Cache[13610] ?? DecodeString(13610, 191596, 21);
		}

		public static string GetString13611()
		{
			return Cache[13611] ?? DecodeString(13611, 191617, 16);
		}

		public static string GetString13612()
		{
			return Cache[13612] ?? DecodeString(13612, 191633, 20);
		}

		public static string GetString13613()
		{
			return Cache[13613] ?? DecodeString(13613, 191653, 32);
		}

		public static string GetString13614()
		{
			return Cache[13614] ?? DecodeString(13614, 191685, 30);
		}

		public static string GetString13615()
		{
			return Cache[13615] ?? DecodeString(13615, 191715, 9);
		}

		public static string GetString13616()
		{
			// From 13616 through 13619, four entries each have length 4, from 191724 to 191736.
			// 13620 follows at 191740.
			return Cache[13616] ?? DecodeString(13616, 191724, 4);
		}

		public static string GetString13617()
		{
			return Cache[13617] ?? DecodeString(13617, 191728, 4);
		}

		public static string GetString13618()
		{
			return Cache[13618] ?? DecodeString(13618, 191732, 4);
		}

		public static string GetString13619()
		{
			return Cache[13619] ?? DecodeString(13619, 191736, 4);
		}

		public static string GetString13620()
		{
			return Cache[13620] ?? DecodeString(13620, 191740, 31);
		}

		public static string GetString13621()
		{
			return Cache[13621] ?? DecodeString(13621, 191771, 26);
		}

		public static string GetString13622()
		{
			return Cache[13622] ?? DecodeString(13622, 191797, 2);
		}

		public static string GetString13623()
		{
			return Cache[13623] ?? DecodeString(13623, 191799, 2);
		}

		public static string GetString13624()
		{
			return Cache[13624] ?? DecodeString(13624, 191801, 4);
		}

		public static string GetString13625()
		{
			return Cache[13625] ?? DecodeString(13625, 191805, 5);
		}

		public static string GetString13626()
		{
			return Cache[13626] ?? DecodeString(13626, 191810, 20);
		}

		public static string GetString13627()
		{
			return Cache[13627] ?? DecodeString(13627, 191830, 5);
		}

		public static string GetString13628()
		{
			return Cache[13628] ?? DecodeString(13628, 191835, 5);
		}

		public static string GetString13629()
		{
			return Cache[13629] ?? DecodeString(13629, 191840, 13);
		}

		public static string GetString13630()
		{
			return Cache[13630] ?? DecodeString(13630, 191853, 5);
		}

		public static string GetString13631()
		{
			return Cache[13631] ?? DecodeString(13631, 191858, 5);
		}

		public static string GetString13632()
		{
			return Cache[13632] ?? DecodeString(13632, 191863, 23);
		}

		public static string GetString13633()
		{
			// This is the other one-unit entry, 191886 to 191887. The following entries 13634
			// (length 2) and 13635 (length 49) start at 191887 and 191889.
			return Cache[13633] ?? DecodeString(13633, 191886, 1);
		}

		public static string GetString13634()
		{
			return Cache[13634] ?? DecodeString(13634, 191887, 2);
		}

		public static string GetString13635()
		{
			// 49 units from 191889, followed by 51 units from 191938. 13637 therefore starts at
			// 191989.
			return Cache[13635] ?? DecodeString(13635, 191889, 49);
		}

		public static string GetString13636()
		{
			// 51 units from 191938. Combined with 13635 this covers 100 units, 191889 to 191989.
			return Cache[13636] ?? DecodeString(13636, 191938, 51);
		}

		public static string GetString13637()
		{
			return Cache[13637] ?? DecodeString(13637, 191989, 18);
		}

		public static string GetString13638()
		{
			return Cache[13638] ?? DecodeString(13638, 192007, 2);
		}

		public static string GetString13639()
		{
			return Cache[13639] ?? DecodeString(13639, 192009, 31);
		}

		public static string GetString13640()
		{
			return Cache[13640] ?? DecodeString(13640, 192040, 28);
		}

		public static string GetString13641()
		{
			return Cache[13641] ?? DecodeString(13641, 192068, 6);
		}

		public static string GetString13642()
		{
			return Cache[13642] ?? DecodeString(13642, 192074, 7);
		}

		public static string GetString13643()
		{
			return Cache[13643] ?? DecodeString(13643, 192081, 9);
		}

		public static string GetString13644()
		{
			return Cache[13644] ?? DecodeString(13644, 192090, 6);
		}

		public static string GetString13645()
		{
			return Cache[13645] ?? DecodeString(13645, 192096, 12);
		}

		public static string GetString13646()
		{
			return Cache[13646] ?? DecodeString(13646, 192108, 10);
		}

		public static string GetString13647()
		{
			return Cache[13647] ?? DecodeString(13647, 192118, 22);
		}

		public static string GetString13648()
		{
			return Cache[13648] ?? DecodeString(13648, 192140, 8);
		}

		public static string GetString13649()
		{
			return Cache[13649] ?? DecodeString(13649, 192148, 13);
		}

		public static string GetString13650()
		{
			return Cache[13650] ?? DecodeString(13650, 192161, 7);
		}

		public static string GetString13651()
		{
			return Cache[13651] ?? DecodeString(13651, 192168, 22);
		}

		public static string GetString13652()
		{
			return Cache[13652] ?? DecodeString(13652, 192190, 10);
		}

		public static string GetString13653()
		{
			// 13653 and 13654 both have length 35. They are adjacent, at 192200 and 192235, and
			// 13655 starts at 192270.
			return Cache[13653] ?? DecodeString(13653, 192200, 35);
		}

		public static string GetString13654()
		{
			return Cache[13654] ?? DecodeString(13654, 192235, 35);
		}

		public static string GetString13655()
		{
			return Cache[13655] ?? DecodeString(13655, 192270, 9);
		}

		public static string GetString13656()
		{
			return Cache[13656] ?? DecodeString(13656, 192279, 6);
		}

		public static string GetString13657()
		{
			return Cache[13657] ?? DecodeString(13657, 192285, 17);
		}

		public static string GetString13658()
		{
			return Cache[13658] ?? DecodeString(13658, 192302, 23);
		}

		public static string GetString13659()
		{
			return Cache[13659] ?? DecodeString(13659, 192325, 3);
		}

		public static string GetString13660()
		{
			return Cache[13660] ?? DecodeString(13660, 192328, 19);
		}

		public static string GetString13661()
		{
			return Cache[13661] ?? DecodeString(13661, 192347, 15);
		}

		public static string GetString13662()
		{
			return Cache[13662] ?? DecodeString(13662, 192362, 23);
		}

		public static string GetString13663()
		{
			return Cache[13663] ?? DecodeString(13663, 192385, 16);
		}

		public static string GetString13664()
		{
			return Cache[13664] ?? DecodeString(13664, 192401, 7);
		}

		public static string GetString13665()
		{
			return Cache[13665] ?? DecodeString(13665, 192408, 6);
		}

		public static string GetString13666()
		{
			return Cache[13666] ?? DecodeString(13666, 192414, 18);
		}

		public static string GetString13667()
		{
			return Cache[13667] ?? DecodeString(13667, 192432, 18);
		}

		public static string GetString13668()
		{
			return Cache[13668] ?? DecodeString(13668, 192450, 24);
		}

		public static string GetString13669()
		{
			return Cache[13669] ?? DecodeString(13669, 192474, 20);
		}

		public static string GetString13670()
		{
			return Cache[13670] ?? DecodeString(13670, 192494, 21);
		}

		public static string GetString13671()
		{
			return Cache[13671] ?? DecodeString(13671, 192515, 28);
		}

		public static string GetString13672()
		{
			return Cache[13672] ?? DecodeString(13672, 192543, 31);
		}

		public static string GetString13673()
		{
			return Cache[13673] ?? DecodeString(13673, 192574, 14);
		}

		public static string GetString13674()
		{
			return Cache[13674] ?? DecodeString(13674, 192588, 11);
		}

		public static string GetString13675()
		{
			return Cache[13675] ?? DecodeString(13675, 192599, 14);
		}

		public static string GetString13676()
		{
			return Cache[13676] ?? DecodeString(13676, 192613, 9);
		}

		public static string GetString13677()
		{
			return Cache[13677] ?? DecodeString(13677, 192622, 18);
		}

		public static string GetString13678()
		{
			return Cache[13678] ?? DecodeString(13678, 192640, 20);
		}

		public static string GetString13679()
		{
			return Cache[13679] ?? DecodeString(13679, 192660, 22);
		}

		public static string GetString13680()
		{
			return Cache[13680] ?? DecodeString(13680, 192682, 20);
		}

		public static string GetString13681()
		{
			return Cache[13681] ?? DecodeString(13681, 192702, 29);
		}

		public static string GetString13682()
		{
			return Cache[13682] ?? DecodeString(13682, 192731, 16);
		}

		public static string GetString13683()
		{
			return Cache[13683] ?? DecodeString(13683, 192747, 13);
		}

		public static string GetString13684()
		{
			return Cache[13684] ?? DecodeString(13684, 192760, 5);
		}

		public static string GetString13685()
		{
			return Cache[13685] ?? DecodeString(13685, 192765, 10);
		}

		public static string GetString13686()
		{
			return Cache[13686] ?? DecodeString(13686, 192775, 13);
		}

		public static string GetString13687()
		{
			return Cache[13687] ?? DecodeString(13687, 192788, 14);
		}

		public static string GetString13688()
		{
			return Cache[13688] ?? DecodeString(13688, 192802, 15);
		}

		public static string GetString13689()
		{
			return Cache[13689] ?? DecodeString(13689, 192817, 16);
		}

		public static string GetString13690()
		{
			return Cache[13690] ?? DecodeString(13690, 192833, 15);
		}

		public static string GetString13691()
		{
			return Cache[13691] ?? DecodeString(13691, 192848, 18);
		}

		public static string GetString13692()
		{
			return Cache[13692] ?? DecodeString(13692, 192866, 14);
		}

		public static string GetString13693()
		{
			return Cache[13693] ?? DecodeString(13693, 192880, 15);
		}

		public static string GetString13694()
		{
			return Cache[13694] ?? DecodeString(13694, 192895, 16);
		}

		public static string GetString13695()
		{
			return Cache[13695] ?? DecodeString(13695, 192911, 15);
		}

		public static string GetString13696()
		{
			return Cache[13696] ?? DecodeString(13696, 192926, 10);
		}

		public static string GetString13697()
		{
			return Cache[13697] ?? DecodeString(13697, 192936, 16);
		}

		public static string GetString13698()
		{
			return Cache[13698] ?? DecodeString(13698, 192952, 13);
		}

		public static string GetString13699()
		{
			return Cache[13699] ?? DecodeString(13699, 192965, 11);
		}

		public static string GetString13700()
		{
			// A 4-unit entry at 192976, followed by 17 units at 192980 and the final 12 at 192997.
			return Cache[13700] ?? DecodeString(13700, 192976, 4);
		}

		public static string GetString13701()
		{
			return Cache[13701] ?? DecodeString(13701, 192980, 17);
		}

		public static string GetString13702()
		{
			// This is the last entry here, 12 units from 192997, ending at 193009. Nothing in this
			// block reads at or past 193009. An entry added after this one would start there
			// without shifting any existing offset. An entry inserted anywhere earlier shifts
			// every offset that follows it.
			return Cache[13702] ?? DecodeString(13702, 192997, 12);
		}
	}
}
