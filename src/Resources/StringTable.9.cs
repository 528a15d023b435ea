namespace Resources
{
    internal partial class StringTable
    {
        /// <summary>
        /// Every getter here follows one pattern. The number in the method name indexes Cache and
        /// is also the first argument to DecodeString. The second argument is where the entry
        /// starts in the packed data, and the third is how many positions it spans. The three must
        /// stay in step: if Cache is given one index and DecodeString another, one slot is checked
        /// while a different entry is decoded.
        /// </summary>
        public static string GetString16038() => Cache[16038] ?? DecodeString(16038, 239278, 7);

        /// <summary>
        /// Entries sit back to back: each start is the previous start plus the previous length.
        /// Here 239278 + 7 = 239285, the point where 16038 ends. If any length changes, every later
        /// start must move by the same difference. Otherwise later getters read across a boundary
        /// into a neighbouring entry.
        /// </summary>
        public static string GetString16039()
        {
            return StringTable.Cache[16039] ?? StringTable.DecodeString(16039, 239285, 7);
        }

        /// <summary>
        /// Equal lengths never share a start. 16038 and 16039 are both seven long, yet this one
        /// begins at 239285 + 7 = 239292.
        /// </summary>
        public static string GetString16040()
        {
            return StringTable.Cache[16040] ?? StringTable.DecodeString(16040, 239292, 10);
        }

        public static string GetString16041()
        {
            return StringTable.Cache[16041] ?? StringTable.DecodeString(16041, 239302, 19);
        }

        public static string GetString16042()
        {
            return StringTable.Cache[16042] ?? StringTable.DecodeString(16042, 239321, 8);
        }

        public static string GetString16043()
        {
            return StringTable.Cache[16043] ?? StringTable.DecodeString(16043, 239329, 6);
        }

        public static string GetString16044()
        {
            return StringTable.Cache[16044] ?? StringTable.DecodeString(16044, 239335, 17);
        }

        public static string GetString16045()
        {
            // A two-position entry still moves the next start forward. 16046 begins at 239352 + 2
            // = 239354.
            return StringTable.Cache[16045] ?? StringTable.DecodeString(16045, 239352, 2);
        }

        public static string GetString16046()
        {
            return StringTable.Cache[16046] ?? StringTable.DecodeString(16046, 239354, 14);
        }

        public static string GetString16047()
        {
            // Another two-position entry. 16048 begins at 239368 + 2 = 239370.
            return StringTable.Cache[16047] ?? StringTable.DecodeString(16047, 239368, 2);
        }

        public static string GetString16048()
        {
            return StringTable.Cache[16048] ?? StringTable.DecodeString(16048, 239370, 11);
        }

        public static string GetString16049()
        {
            return StringTable.Cache[16049] ?? StringTable.DecodeString(16049, 239381, 8);
        }

        public static string GetString16050()
        {
            return StringTable.Cache[16050] ?? StringTable.DecodeString(16050, 239389, 5);
        }

        public static string GetString16051()
        {
            // At 102 positions this entry is far longer than its neighbours. 16052 starts at
            // 239394 + 102 = 239496, so any change in this length shifts every start from 16052
            // onward.
            return StringTable.Cache[16051] ?? StringTable.DecodeString(16051, 239394, 102);
        }

        public static string GetString16052()
        {
            return StringTable.Cache[16052] ?? StringTable.DecodeString(16052, 239496, 11);
        }

        public static string GetString16053()
        {
            return StringTable.Cache[16053] ?? StringTable.DecodeString(16053, 239507, 12);
        }

        public static string GetString16054()
        {
            return StringTable.Cache[16054] ?? StringTable.DecodeString(16054, 239519, 14);
        }

        public static string GetString16055()
        {
            return StringTable.Cache[16055] ?? StringTable.DecodeString(16055, 239533, 16);
        }

        public static string GetString16056()
        {
            return StringTable.Cache[16056] ?? StringTable.DecodeString(16056, 239549, 5);
        }

        public static string GetString16057()
        {
            return StringTable.Cache[16057] ?? StringTable.DecodeString(16057, 239554, 15);
        }

        public static string GetString16058()
        {
            return StringTable.Cache[16058] ?? StringTable.DecodeString(16058, 239569, 13);
        }

        public static string GetString16059()
        {
            return StringTable.Cache[16059] ?? StringTable.DecodeString(16059, 239582, 9);
        }

        public static string GetString16060()
        {
            return StringTable.Cache[16060] ?? StringTable.DecodeString(16060, 239591, 29);
        }

        public static string GetString16061()
        {
            return StringTable.Cache[16061] ?? StringTable.DecodeString(16061, 239620, 17);
        }

        public static string GetString16062()
        {
            return StringTable.Cache[16062] ?? StringTable.DecodeString(16062, 239637, 9);
        }

        public static string GetString16063()
        {
            return StringTable.Cache[16063] ?? StringTable.DecodeString(16063, 239646, 26);
        }

        public static string GetString16064()
        {
            return StringTable.Cache[16064] ?? StringTable.DecodeString(16064, 239672, 26);
        }

        public static string GetString16065()
        {
            return StringTable.Cache[16065] ?? StringTable.DecodeString(16065, 239698, 27);
        }

        public static string GetString16066()
        {
            // 16066 and 16067 both span 40. They follow each other as 239725 + 40 = 239765 and
            // 239765 + 40 = 239805. After them, 16068 spans 42 and ends where 16069 begins, at
            // 239847.
            return StringTable.Cache[16066] ?? StringTable.DecodeString(16066, 239725, 40);
        }

        public static string GetString16067()
        {
            return StringTable.Cache[16067] ?? StringTable.DecodeString(16067, 239765, 40);
        }

        public static string GetString16068()
        {
            return StringTable.Cache[16068] ?? StringTable.DecodeString(16068, 239805, 42);
        }

        public static string GetString16069()
        {
            return StringTable.Cache[16069] ?? StringTable.DecodeString(16069, 239847, 13);
        }

        public static string GetString16070()
        {
            return StringTable.Cache[16070] ?? StringTable.DecodeString(16070, 239860, 12);
        }

        public static string GetString16071()
        {
            // Three twelve-long entries run in a row: 239860, 239872 and 239884, each twelve past
            // the one before. 16073 then begins at 239884 + 12 = 239896.
            return StringTable.Cache[16071] ?? StringTable.DecodeString(16071, 239872, 12);
        }

        public static string GetString16072()
        {
            return StringTable.Cache[16072] ?? StringTable.DecodeString(16072, 239884, 12);
        }

        public static string GetString16073()
        {
            return StringTable.Cache[16073] ?? StringTable.DecodeString(16073, 239896, 11);
        }

        public static string GetString16074()
        {
            return StringTable.Cache[16074] ?? StringTable.DecodeString(16074, 239907, 7);
        }

        public static string GetString16075()
        {
            return StringTable.Cache[16075] ?? StringTable.DecodeString(16075, 239914, 7);
        }

        public static string GetString16076()
        {
            // This is the longest entry in the block, 565 positions from 239921. It ends at 239921
            // + 565 = 240486, exactly where 16077 begins. An error in this length would move every
            // later start by a large amount, and every entry after it would decode from the wrong
            // place.
            return StringTable.Cache[16076] ?? StringTable.DecodeString(16076, 239921, 565);
        }

        public static string GetString16077()
        {
            // This entry starts where the 565-position entry ends. 16078 begins at 240486 + 86 =
            // 240572.
            return StringTable.Cache[16077] ?? StringTable.DecodeString(16077, 240486, 86);
        }

        public static string GetString16078()
        {
            return StringTable.Cache[16078] ?? StringTable.DecodeString(16078, 240572, 19);
        }

        public static string GetString16079()
        {
            return StringTable.Cache[16079] ?? StringTable.DecodeString(16079, 240591, 33);
        }

        public static string GetString16080()
        {
            return StringTable.Cache[16080] ?? StringTable.DecodeString(16080, 240624, 14);
        }

        public static string GetString16081()
        {
            return StringTable.Cache[16081] ?? StringTable.DecodeString(16081, 240638, 13);
        }

        public static string GetString16082()
        {
            return StringTable.Cache[16082] ?? StringTable.DecodeString(16082, 240651, 12);
        }

        public static string GetString16083()
        {
            return StringTable.Cache[16083] ?? StringTable.DecodeString(16083, 240663, 13);
        }

        public static string GetString16084()
        {
            return StringTable.Cache[16084] ?? StringTable.DecodeString(16084, 240676, 13);
        }

        public static string GetString16085()
        {
            return StringTable.Cache[16085] ?? StringTable.DecodeString(16085, 240689, 12);
        }

        public static string GetString16086()
        {
            return StringTable.Cache[16086] ?? StringTable.DecodeString(16086, 240701, 14);
        }

        public static string GetString16087()
        {
            return StringTable.Cache[16087] ?? StringTable.DecodeString(16087, 240715, 7);
        }

        public static string GetString16088()
        {
            return StringTable.Cache[16088] ?? StringTable.DecodeString(16088, 240722, 17);
        }

        public static string GetString16089()
        {
            return StringTable.Cache[16089] ?? StringTable.DecodeString(16089, 240739, 16);
        }

        public static string GetString16090()
        {
            return StringTable.Cache[16090] ?? StringTable.DecodeString(16090, 240755, 15);
        }

        public static string GetString16091()
        {
            return StringTable.Cache[16091] ?? StringTable.DecodeString(16091, 240770, 16);
        }

        public static string GetString16092()
        {
            return StringTable.Cache[16092] ?? StringTable.DecodeString(16092, 240786, 16);
        }

        public static string GetString16093()
        {
            return StringTable.Cache[16093] ?? StringTable.DecodeString(16093, 240802, 15);
        }

        public static string GetString16094()
        {
            return StringTable.Cache[16094] ?? StringTable.DecodeString(16094, 240817, 17);
        }

        public static string GetString16095()
        {
            return StringTable.Cache[16095] ?? StringTable.DecodeString(16095, 240834, 16);
        }

        public static string GetString16096()
        {
            return StringTable.Cache[16096] ?? StringTable.DecodeString(16096, 240850, 7);
        }

        public static string GetString16097()
        {
            return StringTable.Cache[16097] ?? StringTable.DecodeString(16097, 240857, 22);
        }

        public static string GetString16098()
        {
            return StringTable.Cache[16098] ?? StringTable.DecodeString(16098, 240879, 13);
        }

        public static string GetString16099()
        {
            return StringTable.Cache[16099] ?? StringTable.DecodeString(16099, 240892, 14);
        }

        public static string GetString16100()
        {
            return StringTable.Cache[16100] ?? StringTable.DecodeString(16100, 240906, 7);
        }

        public static string GetString16101()
        {
            return StringTable.Cache[16101] ?? StringTable.DecodeString(16101, 240913, 19);
        }

        public static string GetString16102()
        {
            return StringTable.Cache[16102] ?? StringTable.DecodeString(16102, 240932, 12);
        }

        public static string GetString16103()
        {
            return StringTable.Cache[16103] ?? StringTable.DecodeString(16103, 240944, 19);
        }

        public static string GetString16104()
        {
            return StringTable.Cache[16104] ?? StringTable.DecodeString(16104, 240963, 11);
        }

        public static string GetString16105()
        {
            return StringTable.Cache[16105] ?? StringTable.DecodeString(16105, 240974, 20);
        }

        public static string GetString16106()
        {
            return StringTable.Cache[16106] ?? StringTable.DecodeString(16106, 240994, 12);
        }


        /// <summary>
        /// The blank line above has no effect on the sequence. 16107 begins at 240994 + 12 =
        /// 241006, right after 16106.
        /// </summary>
        public static string GetString16107()
        {
            return StringTable.Cache[16107] ?? StringTable.DecodeString(16107, 241006, 20);
        }

        public static string GetString16108()
        {
            return StringTable.Cache[16108] ?? StringTable.DecodeString(16108, 241026, 12);
        }

        public static string GetString16109()
        {
            return StringTable.Cache[16109] ?? StringTable.DecodeString(16109, 241038, 36);
        }

        public static string GetString16110()
        {
            return StringTable.Cache[16110] ?? StringTable.DecodeString(16110, 241074, 14);
        }

        public static string GetString16111()
        {
            return StringTable.Cache[16111] ?? StringTable.DecodeString(16111, 241088, 16);
        }

        public static string GetString16112()
        {
            return StringTable.Cache[16112] ?? StringTable.DecodeString(16112, 241104, 9);
        }

        public static string GetString16113()
        {
            return StringTable.Cache[16113] ?? StringTable.DecodeString(16113, 241113, 23);
        }

        public static string GetString16114()
        {
            return StringTable.Cache[16114] ?? StringTable.DecodeString(16114, 241136, 12);
        }

        public static string GetString16115()
        {
            return StringTable.Cache[16115] ?? StringTable.DecodeString(16115, 241148, 21);
        }

        public static string GetString16116()
        {
            return StringTable.Cache[16116] ?? StringTable.DecodeString(16116, 241169, 22);
        }

        public static string GetString16117()
        {
            return StringTable.Cache[16117] ?? StringTable.DecodeString(16117, 241191, 26);
        }

        public static string GetString16118()
        {
            return StringTable.Cache[16118] ?? StringTable.DecodeString(16118, 241217, 32);
        }

        public static string GetString16119()
        {
            return StringTable.Cache[16119] ?? StringTable.DecodeString(16119, 241249, 10);
        }

        public static string GetString16120()
        {
            return StringTable.Cache[16120] ?? StringTable.DecodeString(16120, 241259, 12);
        }

        public static string GetString16121()
        {
            return StringTable.Cache[16121] ?? StringTable.DecodeString(16121, 241271, 13);
        }

        public static string GetString16122()
        {
            return StringTable.Cache[16122] ?? StringTable.DecodeString(16122, 241284, 14);
        }

        public static string GetString16123()
        {
            return StringTable.Cache[16123] ?? StringTable.DecodeString(16123, 241298, 26);
        }

        public static string GetString16124()
        {
            return StringTable.Cache[16124] ?? StringTable.DecodeString(16124, 241324, 14);
        }

        public static string GetString16125()
        {
            return StringTable.Cache[16125] ?? StringTable.DecodeString(16125, 241338, 18);
        }

        public static string GetString16126()
        {
            // Short entries of three or four positions keep the same rule. 16127 begins at 241356
            // + 4 = 241360.
            return StringTable.Cache[16126] ?? StringTable.DecodeString(16126, 241356, 4);
        }

        public static string GetString16127()
        {
            return StringTable.Cache[16127] ?? StringTable.DecodeString(16127, 241360, 7);
        }

        public static string GetString16128()
        {
            return StringTable.Cache[16128] ?? StringTable.DecodeString(16128, 241367, 4);
        }

        public static string GetString16129()
        {
            return StringTable.Cache[16129] ?? StringTable.DecodeString(16129, 241371, 22);
        }

        public static string GetString16130()
        {
            return StringTable.Cache[16130] ?? StringTable.DecodeString(16130, 241393, 19);
        }

        public static string GetString16131()
        {
            return StringTable.Cache[16131] ?? StringTable.DecodeString(16131, 241412, 4);
        }

        public static string GetString16132()
        {
            return StringTable.Cache[16132] ?? StringTable.DecodeString(16132, 241416, 17);
        }

        public static string GetString16133()
        {
            return StringTable.Cache[16133] ?? StringTable.DecodeString(16133, 241433, 7);
        }

        public static string GetString16134()
        {
            return StringTable.Cache[16134] ?? StringTable.DecodeString(16134, 241440, 10);
        }

        public static string GetString16135()
        {
            return StringTable.Cache[16135] ?? StringTable.DecodeString(16135, 241450, 7);
        }

        public static string GetString16136()
        {
            return StringTable.Cache[16136] ?? StringTable.DecodeString(16136, 241457, 6);
        }

        public static string GetString16137()
        {
            // The three-position entry 16137 ends at 241463 + 3 = 241466, where 16138 begins.
            return StringTable.Cache[16137] ?? StringTable.DecodeString(16137, 241463, 3);
        }

        public static string GetString16138()
        {
            return StringTable.Cache[16138] ?? StringTable.DecodeString(16138, 241466, 7);
        }

        public static string GetString16139()
        {
            return StringTable.Cache[16139] ?? StringTable.DecodeString(16139, 241473, 4);
        }

        public static string GetString16140()
        {
            return StringTable.Cache[16140] ?? StringTable.DecodeString(16140, 241477, 3);
        }

        public static string GetString16141()
        {
            return StringTable.Cache[16141] ?? StringTable.DecodeString(16141, 241480, 21);
        }

        public static string GetString16142()
        {
            return StringTable.Cache[16142] ?? StringTable.DecodeString(16142, 241501, 10);
        }

        public static string GetString16143()
        {
            return StringTable.Cache[16143] ?? StringTable.DecodeString(16143, 241511, 7);
        }

        public static string GetString16144()
        {
            return StringTable.Cache[16144] ?? StringTable.DecodeString(16144, 241518, 22);
        }

        public static string GetString16145()
        {
            return StringTable.Cache[16145] ?? StringTable.DecodeString(16145, 241540, 23);
        }

        public static string GetString16146()
        {
            return StringTable.Cache[16146] ?? StringTable.DecodeString(16146, 241563, 20);
        }

        public static string GetString16147()
        {
            return StringTable.Cache[16147] ?? StringTable.DecodeString(16147, 241583, 19);
        }

        public static string GetString16148()
        {
            return StringTable.Cache[16148] ?? StringTable.DecodeString(16148, 241602, 9);
        }

        public static string GetString16149()
        {
            return StringTable.Cache[16149] ?? StringTable.DecodeString(16149, 241611, 39);
        }

        public static string GetString16150()
        {
            return StringTable.Cache[16150] ?? StringTable.DecodeString(16150, 241650, 34);
        }

        public static string GetString16151()
        {
            return StringTable.Cache[16151] ?? StringTable.DecodeString(16151, 241684, 12);
        }

        public static string GetString16152()
        {
            return StringTable.Cache[16152] ?? StringTable.DecodeString(16152, 241696, 36);
        }

        public static string GetString16153()
        {
            return StringTable.Cache[16153] ?? StringTable.DecodeString(16153, 241732, 21);
        }

        public static string GetString16154()
        {
            return StringTable.Cache[16154] ?? StringTable.DecodeString(16154, 241753, 20);
        }

        public static string GetString16155()
        {
            return StringTable.Cache[16155] ?? StringTable.DecodeString(16155, 241773, 17);
        }

        public static string GetString16156()
        {
            return StringTable.Cache[16156] ?? StringTable.DecodeString(16156, 241790, 25);
        }

        public static string GetString16157()
        {
            return StringTable.Cache[16157] ?? StringTable.DecodeString(16157, 241815, 19);
        }

        public static string GetString16158()
        {
            return StringTable.Cache[16158] ?? StringTable.DecodeString(16158, 241834, 20);
        }

        public static string GetString16159()
        {
            return StringTable.Cache[16159] ?? StringTable.DecodeString(16159, 241854, 17);
        }

        public static string GetString16160()
        {
            return StringTable.Cache[16160] ?? StringTable.DecodeString(16160, 241871, 37);
        }

        public static string GetString16161()
        {
            return StringTable.Cache[16161] ?? StringTable.DecodeString(16161, 241908, 35);
        }

        public static string GetString16162()
        {
            return StringTable.Cache[16162] ?? StringTable.DecodeString(16162, 241943, 6);
        }

        public static string GetString16163()
        {
            return StringTable.Cache[16163] ?? StringTable.DecodeString(16163, 241949, 3);
        }

        public static string GetString16164()
        {
            return StringTable.Cache[16164] ?? StringTable.DecodeString(16164, 241952, 15);
        }

        public static string GetString16165()
        {
            return StringTable.Cache[16165] ?? StringTable.DecodeString(16165, 241967, 14);
        }

        public static string GetString16166()
        {
            return StringTable.Cache[16166] ?? StringTable.DecodeString(16166, 241981, 14);
        }

        public static string GetString16167()
        {
            return StringTable.Cache[16167] ?? StringTable.DecodeString(16167, 241995, 16);
        }

        public static string GetString16168()
        {
            return StringTable.Cache[16168] ?? StringTable.DecodeString(16168, 242011, 12);
        }

        /// <summary>
        /// This uses the expression-bodied form. Inside StringTable, the bare names Cache and
        /// DecodeString bind to the same members as StringTable.Cache and StringTable.DecodeString
        /// in the block-bodied getters. The two forms behave alike and can be mixed freely. This
        /// entry begins at 242011 + 12 = 242023, where 16168 ends.
        /// </summary>
        public static string GetString16169() => Cache[16169] ?? DecodeString(16169, 242023, 9);


        public static string GetString16170()
        {
            return StringTable.Cache[16170] ?? StringTable.DecodeString(16170, 242032, 16);
        }

        public static string GetString16171()
        {
            return StringTable.Cache[16171] ?? StringTable.DecodeString(16171, 242048, 14);
        }

        public static string GetString16172()
        {
            return StringTable.Cache[16172] ?? StringTable.DecodeString(16172, 242062, 8);
        }

        /// <summary>
        /// Another one-line getter. It starts at 242070, and 16174 begins at 242070 + 5 = 242075.
        /// Switching between forms has no effect on the offsets.
        /// </summary>
        public static string GetString16173() => Cache[16173] ?? DecodeString(16173, 242070, 5);


        public static string GetString16174() => Cache[16174] ?? DecodeString(16174, 242075, 7);

        public static string GetString16175()
        {
            return StringTable.Cache[16175] ?? StringTable.DecodeString(16175, 242082, 10);
        }

        public static string GetString16176()
        {
            return StringTable.Cache[16176] ?? StringTable.DecodeString(16176, 242092, 18);
        }

        public static string GetString16177()
        {
            return StringTable.Cache[16177] ?? StringTable.DecodeString(16177, 242110, 16);
        }

        public static string GetString16178()
        {
            return StringTable.Cache[16178] ?? StringTable.DecodeString(16178, 242126, 20);
        }

        /// <summary>
        /// 16179 spans 242146 to 242146 + 13 = 242159, which is where the block-bodied 16180
        /// begins.
        /// </summary>
        public static string GetString16179() => Cache[16179] ?? DecodeString(16179, 242146, 13);


        public static string GetString16180()
        {
            return StringTable.Cache[16180] ?? StringTable.DecodeString(16180, 242159, 14);
        }

        public static string GetString16181()
        {
            return StringTable.Cache[16181] ?? StringTable.DecodeString(16181, 242173, 10);
        }

        public static string GetString16182()
        {
            return StringTable.Cache[16182] ?? StringTable.DecodeString(16182, 242183, 10);
        }

        public static string GetString16183()
        {
            return StringTable.Cache[16183] ?? StringTable.DecodeString(16183, 242193, 16);
        }

        public static string GetString16184()
        {
            return StringTable.Cache[16184] ?? StringTable.DecodeString(16184, 242209, 13);
        }

        public static string GetString16185()
        {
            return StringTable.Cache[16185] ?? StringTable.DecodeString(16185, 242222, 36);
        }

        public static string GetString16186()
        {
            return StringTable.Cache[16186] ?? StringTable.DecodeString(16186, 242258, 31);
        }

        public static string GetString16187()
        {
            return StringTable.Cache[16187] ?? StringTable.DecodeString(16187, 242289, 35);
        }

        public static string GetString16188()
        {
            return StringTable.Cache[16188] ?? StringTable.DecodeString(16188, 242324, 12);
        }

        public static string GetString16189()
        {
            return StringTable.Cache[16189] ?? StringTable.DecodeString(16189, 242336, 4);
        }

        public static string GetString16190()
        {
            return StringTable.Cache[16190] ?? StringTable.DecodeString(16190, 242340, 5);
        }

        /// <summary>
        /// The one-line getter for 16191 ends at 242345 + 8 = 242353, where 16192 begins.
        /// </summary>
        public static string GetString16191() => Cache[16191] ?? DecodeString(16191, 242345, 8);

        public static string GetString16192()
        {
            return StringTable.Cache[16192] ?? StringTable.DecodeString(16192, 242353, 6);
        }

        public static string GetString16193()
        {
            return StringTable.Cache[16193] ?? StringTable.DecodeString(16193, 242359, 18);
        }

        public static string GetString16194()
        {
            return StringTable.Cache[16194] ?? StringTable.DecodeString(16194, 242377, 7);
        }

        public static string GetString16195()
        {
            return StringTable.Cache[16195] ?? StringTable.DecodeString(16195, 242384, 27);
        }

        public static string GetString16196()
        {
            return StringTable.Cache[16196] ?? StringTable.DecodeString(16196, 242411, 36);
        }

        public static string GetString16197()
        {
            return StringTable.Cache[16197] ?? StringTable.DecodeString(16197, 242447, 8);
        }

        public static string GetString16198()
        {
            return StringTable.Cache[16198] ?? StringTable.DecodeString(16198, 242455, 14);
        }

        public static string GetString16199()
        {
            return StringTable.Cache[16199] ?? StringTable.DecodeString(16199, 242469, 21);
        }

        public static string GetString16200()
        {
            return StringTable.Cache[16200] ?? StringTable.DecodeString(16200, 242490, 17);
        }

        public static string GetString16201()
        {
            return StringTable.Cache[16201] ?? StringTable.DecodeString(16201, 242507, 6);
        }

        public static string GetString16202()
        {
            return StringTable.Cache[16202] ?? StringTable.DecodeString(16202, 242513, 13);
        }

        public static string GetString16203()
        {
            return StringTable.Cache[16203] ?? StringTable.DecodeString(16203, 242526, 14);
        }

        public static string GetString16204()
        {
            return StringTable.Cache[16204] ?? StringTable.DecodeString(16204, 242540, 20);
        }

        /// <summary>
        /// 16205 starts at 242560 and spans 21, so 16206 begins at 242581.
        /// </summary>
        public static string GetString16205() => Cache[16205] ?? DecodeString(16205, 242560, 21);


        public static string GetString16206()
        {
            return StringTable.Cache[16206] ?? StringTable.DecodeString(16206, 242581, 13);
        }

        /// <summary>
        /// 16207 runs from 242594 to 242594 + 19 = 242613, where 16208 starts.
        /// </summary>
        public static string GetString16207() => Cache[16207] ?? DecodeString(16207, 242594, 19);


        public static string GetString16208()
        {
            return StringTable.Cache[16208] ?? StringTable.DecodeString(16208, 242613, 13);
        }

        /// <summary>
        /// Two one-line getters in a row: 16209 covers 242626 to 242637, and 16210 covers 242637 to
        /// 242651. The blank lines around them do not affect the sequence.
        /// </summary>
        public static string GetString16209() => Cache[16209] ?? DecodeString(16209, 242626, 11);

        public static string GetString16210() => Cache[16210] ?? DecodeString(16210, 242637, 14);


        public static string GetString16211()
        {
            return StringTable.Cache[16211] ?? StringTable.DecodeString(16211, 242651, 31);
        }

        public static string GetString16212()
        {
            return StringTable.Cache[16212] ?? StringTable.DecodeString(16212, 242682, 7);
        }

        public static string GetString16213()
        {
            return StringTable.Cache[16213] ?? StringTable.DecodeString(16213, 242689, 38);
        }

        public static string GetString16214()
        {
            return StringTable.Cache[16214] ?? StringTable.DecodeString(16214, 242727, 8);
        }

        public static string GetString16215()
        {
            return StringTable.Cache[16215] ?? StringTable.DecodeString(16215, 242735, 13);
        }

        public static string GetString16216()
        {
            return StringTable.Cache[16216] ?? StringTable.DecodeString(16216, 242748, 9);
        }

        public static string GetString16217()
        {
            return StringTable.Cache[16217] ?? StringTable.DecodeString(16217, 242757, 33);
        }

        public static string GetString16218()
        {
            return StringTable.Cache[16218] ?? StringTable.DecodeString(16218, 242790, 27);
        }

        public static string GetString16219()
        {
            return StringTable.Cache[16219] ?? StringTable.DecodeString(16219, 242817, 13);
        }

        public static string GetString16220()
        {
            return StringTable.Cache[16220] ?? StringTable.DecodeString(16220, 242830, 13);
        }

        public static string GetString16221()
        {
            return StringTable.Cache[16221] ?? StringTable.DecodeString(16221, 242843, 9);
        }

        public static string GetString16222()
        {
            return StringTable.Cache[16222] ?? StringTable.DecodeString(16222, 242852, 14);
        }

        /// <summary>
        /// 16223 and 16224 sit on consecutive lines and still chain: 242866 + 20 = 242886.
        /// </summary>
        public static string GetString16223() => Cache[16223] ?? DecodeString(16223, 242866, 20);
        public static string GetString16224() => Cache[16224] ?? DecodeString(16224, 242886, 10);

        public static string GetString16225()
        {
            return StringTable.Cache[16225] ?? StringTable.DecodeString(16225, 242896, 30);
        }

        public static string GetString16226()
        {
            return StringTable.Cache[16226] ?? StringTable.DecodeString(16226, 242926, 22);
        }

        public static string GetString16227()
        {
            return StringTable.Cache[16227] ?? StringTable.DecodeString(16227, 242948, 15);
        }

        public static string GetString16228()
        {
            return StringTable.Cache[16228] ?? StringTable.DecodeString(16228, 242963, 22);
        }

        public static string GetString16229()
        {
            return StringTable.Cache[16229] ?? StringTable.DecodeString(16229, 242985, 14);
        }

        /// <summary>
        /// From here on every getter is one line. The sequence carries on without a break from
        /// 16229: 242985 + 14 = 242999.
        /// </summary>
        public static string GetString16230() => Cache[16230] ?? DecodeString(16230, 242999, 20);
        public static string GetString16231() => Cache[16231] ?? DecodeString(16231, 243019, 21);
        public static string GetString16232() => Cache[16232] ?? DecodeString(16232, 243040, 16);
        public static string GetString16233() => Cache[16233] ?? DecodeString(16233, 243056, 22);
        /// <summary>
        /// At 122 positions this is the longest entry among the one-line getters. 16235 begins at
        /// 243078 + 122 = 243200. That entry spans 66, so 16236 begins at 243266.
        /// </summary>
        public static string GetString16234() => Cache[16234] ?? DecodeString(16234, 243078, 122);
        public static string GetString16235() => Cache[16235] ?? DecodeString(16235, 243200, 66);
        public static string GetString16236() => Cache[16236] ?? DecodeString(16236, 243266, 7);
        public static string GetString16237() => Cache[16237] ?? DecodeString(16237, 243273, 8);
        public static string GetString16238() => Cache[16238] ?? DecodeString(16238, 243281, 31);
        public static string GetString16239() => Cache[16239] ?? DecodeString(16239, 243312, 17);
        public static string GetString16240() => Cache[16240] ?? DecodeString(16240, 243329, 5);
        /// <summary>
        /// 16241 is only two long, so 16242 begins at 243334 + 2 = 243336.
        /// </summary>
        public static string GetString16241() => Cache[16241] ?? DecodeString(16241, 243334, 2);
        public static string GetString16242() => Cache[16242] ?? DecodeString(16242, 243336, 16);
        public static string GetString16243() => Cache[16243] ?? DecodeString(16243, 243352, 45);
        public static string GetString16244() => Cache[16244] ?? DecodeString(16244, 243397, 38);
        public static string GetString16245() => Cache[16245] ?? DecodeString(16245, 243435, 22);
        public static string GetString16246() => Cache[16246] ?? DecodeString(16246, 243457, 8);
        public static string GetString16247() => Cache[16247] ?? DecodeString(16247, 243465, 5);
        public static string GetString16248() => Cache[16248] ?? DecodeString(16248, 243470, 20);
        public static string GetString16249() => Cache[16249] ?? DecodeString(16249, 243490, 10);
        public static string GetString16250() => Cache[16250] ?? DecodeString(16250, 243500, 44);
        public static string GetString16251() => Cache[16251] ?? DecodeString(16251, 243544, 7);
        public static string GetString16252() => Cache[16252] ?? DecodeString(16252, 243551, 8);
        public static string GetString16253() => Cache[16253] ?? DecodeString(16253, 243559, 9);
        public static string GetString16254() => Cache[16254] ?? DecodeString(16254, 243568, 36);
        public static string GetString16255() => Cache[16255] ?? DecodeString(16255, 243604, 29);
        public static string GetString16256() => Cache[16256] ?? DecodeString(16256, 243633, 53);
        public static string GetString16257() => Cache[16257] ?? DecodeString(16257, 243686, 11);
        public static string GetString16258() => Cache[16258] ?? DecodeString(16258, 243697, 11);
        public static string GetString16259() => Cache[16259] ?? DecodeString(16259, 243708, 14);
        public static string GetString16260() => Cache[16260] ?? DecodeString(16260, 243722, 28);
        public static string GetString16261() => Cache[16261] ?? DecodeString(16261, 243750, 8);
        public static string GetString16262() => Cache[16262] ?? DecodeString(16262, 243758, 6);
        public static string GetString16263() => Cache[16263] ?? DecodeString(16263, 243764, 51);
        public static string GetString16264() => Cache[16264] ?? DecodeString(16264, 243815, 20);
        public static string GetString16265() => Cache[16265] ?? DecodeString(16265, 243835, 19);
        public static string GetString16266() => Cache[16266] ?? DecodeString(16266, 243854, 16);
        public static string GetString16267() => Cache[16267] ?? DecodeString(16267, 243870, 16);
        public static string GetString16268() => Cache[16268] ?? DecodeString(16268, 243886, 53);
        public static string GetString16269() => Cache[16269] ?? DecodeString(16269, 243939, 45);
        public static string GetString16270() => Cache[16270] ?? DecodeString(16270, 243984, 8);
        public static string GetString16271() => Cache[16271] ?? DecodeString(16271, 243992, 6);
        /// <summary>
        /// 16272 spans 81 and 16273 spans 55. The chain runs 243998 + 81 = 244079, then 244079 + 55
        /// = 244134, where 16274 begins.
        /// </summary>
        public static string GetString16272() => Cache[16272] ?? DecodeString(16272, 243998, 81);
        public static string GetString16273() => Cache[16273] ?? DecodeString(16273, 244079, 55);
        public static string GetString16274() => Cache[16274] ?? DecodeString(16274, 244134, 9);
        public static string GetString16275() => Cache[16275] ?? DecodeString(16275, 244143, 6);
        public static string GetString16276() => Cache[16276] ?? DecodeString(16276, 244149, 11);
        public static string GetString16277() => Cache[16277] ?? DecodeString(16277, 244160, 8);
        /// <summary>
        /// 16278 covers 244168 to 244168 + 3 = 244171.
        /// </summary>
        public static string GetString16278() => Cache[16278] ?? DecodeString(16278, 244168, 3);
        public static string GetString16279() => Cache[16279] ?? DecodeString(16279, 244171, 7);
        public static string GetString16280() => Cache[16280] ?? DecodeString(16280, 244178, 13);
        public static string GetString16281() => Cache[16281] ?? DecodeString(16281, 244191, 8);
        public static string GetString16282() => Cache[16282] ?? DecodeString(16282, 244199, 16);
        public static string GetString16283() => Cache[16283] ?? DecodeString(16283, 244215, 19);
        public static string GetString16284() => Cache[16284] ?? DecodeString(16284, 244234, 12);
        public static string GetString16285() => Cache[16285] ?? DecodeString(16285, 244246, 10);
        public static string GetString16286() => Cache[16286] ?? DecodeString(16286, 244256, 9);
        public static string GetString16287() => Cache[16287] ?? DecodeString(16287, 244265, 24);
        public static string GetString16288() => Cache[16288] ?? DecodeString(16288, 244289, 4);
        public static string GetString16289() => Cache[16289] ?? DecodeString(16289, 244293, 33);
        public static string GetString16290() => Cache[16290] ?? DecodeString(16290, 244326, 14);
        public static string GetString16291() => Cache[16291] ?? DecodeString(16291, 244340, 20);
        public static string GetString16292() => Cache[16292] ?? DecodeString(16292, 244360, 35);
        public static string GetString16293() => Cache[16293] ?? DecodeString(16293, 244395, 7);
        public static string GetString16294() => Cache[16294] ?? DecodeString(16294, 244402, 10);
        public static string GetString16295() => Cache[16295] ?? DecodeString(16295, 244412, 42);
        public static string GetString16296() => Cache[16296] ?? DecodeString(16296, 244454, 34);
        public static string GetString16297() => Cache[16297] ?? DecodeString(16297, 244488, 5);
        public static string GetString16298() => Cache[16298] ?? DecodeString(16298, 244493, 15);
        public static string GetString16299() => Cache[16299] ?? DecodeString(16299, 244508, 22);
        public static string GetString16300() => Cache[16300] ?? DecodeString(16300, 244530, 9);
        public static string GetString16301() => Cache[16301] ?? DecodeString(16301, 244539, 15);
        public static string GetString16302() => Cache[16302] ?? DecodeString(16302, 244554, 54);
        public static string GetString16303() => Cache[16303] ?? DecodeString(16303, 244608, 41);
        public static string GetString16304() => Cache[16304] ?? DecodeString(16304, 244649, 8);
        public static string GetString16305() => Cache[16305] ?? DecodeString(16305, 244657, 13);
        public static string GetString16306() => Cache[16306] ?? DecodeString(16306, 244670, 15);
        /// <summary>
        /// 16307 and 16308 have the same length of 50 but different starts: 244685 + 50 = 244735
        /// and 244735 + 50 = 244785. One start cannot serve both entries.
        /// </summary>
        public static string GetString16307() => Cache[16307] ?? DecodeString(16307, 244685, 50);
        public static string GetString16308() => Cache[16308] ?? DecodeString(16308, 244735, 50);
        public static string GetString16309() => Cache[16309] ?? DecodeString(16309, 244785, 22);
        public static string GetString16310() => Cache[16310] ?? DecodeString(16310, 244807, 12);
        public static string GetString16311() => Cache[16311] ?? DecodeString(16311, 244819, 11);
        public static string GetString16312() => Cache[16312] ?? DecodeString(16312, 244830, 12);
        public static string GetString16313() => Cache[16313] ?? DecodeString(16313, 244842, 12);
        public static string GetString16314() => Cache[16314] ?? DecodeString(16314, 244854, 25);
        public static string GetString16315() => Cache[16315] ?? DecodeString(16315, 244879, 23);
        public static string GetString16316() => Cache[16316] ?? DecodeString(16316, 244902, 30);
        public static string GetString16317() => Cache[16317] ?? DecodeString(16317, 244932, 11);
        public static string GetString16318() => Cache[16318] ?? DecodeString(16318, 244943, 22);
        public static string GetString16319() => Cache[16319] ?? DecodeString(16319, 244965, 16);
        /// <summary>
        /// 16320 spans 64, so 16321 begins at 244981 + 64 = 245045.
        /// </summary>
        public static string GetString16320() => Cache[16320] ?? DecodeString(16320, 244981, 64);
        public static string GetString16321() => Cache[16321] ?? DecodeString(16321, 245045, 54);
        public static string GetString16322() => Cache[16322] ?? DecodeString(16322, 245099, 13);
        public static string GetString16323() => Cache[16323] ?? DecodeString(16323, 245112, 14);
        public static string GetString16324() => Cache[16324] ?? DecodeString(16324, 245126, 29);
        public static string GetString16325() => Cache[16325] ?? DecodeString(16325, 245155, 18);
        public static string GetString16326() => Cache[16326] ?? DecodeString(16326, 245173, 14);
        /// <summary>
        /// 16327 and 16328 each span 44: 245187 + 44 = 245231 and 245231 + 44 = 245275.
        /// </summary>
        public static string GetString16327() => Cache[16327] ?? DecodeString(16327, 245187, 44);
        public static string GetString16328() => Cache[16328] ?? DecodeString(16328, 245231, 44);
        /// <summary>
        /// A long run of short entries starts here, each between two and eleven positions. Because
        /// the lengths are so close, a single wrong length is easy to miss. Checking that each
        /// start equals the previous start plus the previous length catches it. For example, 245275
        /// + 6 = 245281 for 16330.
        /// </summary>
        public static string GetString16329() => Cache[16329] ?? DecodeString(16329, 245275, 6);
        public static string GetString16330() => Cache[16330] ?? DecodeString(16330, 245281, 7);
        public static string GetString16331() => Cache[16331] ?? DecodeString(16331, 245288, 7);
        public static string GetString16332() => Cache[16332] ?? DecodeString(16332, 245295, 8);
        public static string GetString16333() => Cache[16333] ?? DecodeString(16333, 245303, 7);
        public static string GetString16334() => Cache[16334] ?? DecodeString(16334, 245310, 8);
        public static string GetString16335() => Cache[16335] ?? DecodeString(16335, 245318, 5);
        public static string GetString16336() => Cache[16336] ?? DecodeString(16336, 245323, 6);
        public static string GetString16337() => Cache[16337] ?? DecodeString(16337, 245329, 6);
        public static string GetString16338() => Cache[16338] ?? DecodeString(16338, 245335, 7);
        public static string GetString16339() => Cache[16339] ?? DecodeString(16339, 245342, 6);
        public static string GetString16340() => Cache[16340] ?? DecodeString(16340, 245348, 7);
        public static string GetString16341() => Cache[16341] ?? DecodeString(16341, 245355, 6);
        public static string GetString16342() => Cache[16342] ?? DecodeString(16342, 245361, 7);
        public static string GetString16343() => Cache[16343] ?? DecodeString(16343, 245368, 6);
        public static string GetString16344() => Cache[16344] ?? DecodeString(16344, 245374, 7);
        public static string GetString16345() => Cache[16345] ?? DecodeString(16345, 245381, 8);
        public static string GetString16346() => Cache[16346] ?? DecodeString(16346, 245389, 9);
        public static string GetString16347() => Cache[16347] ?? DecodeString(16347, 245398, 7);
        public static string GetString16348() => Cache[16348] ?? DecodeString(16348, 245405, 8);
        public static string GetString16349() => Cache[16349] ?? DecodeString(16349, 245413, 8);
        public static string GetString16350() => Cache[16350] ?? DecodeString(16350, 245421, 9);
        public static string GetString16351() => Cache[16351] ?? DecodeString(16351, 245430, 10);
        public static string GetString16352() => Cache[16352] ?? DecodeString(16352, 245440, 11);
        public static string GetString16353() => Cache[16353] ?? DecodeString(16353, 245451, 7);
        public static string GetString16354() => Cache[16354] ?? DecodeString(16354, 245458, 8);
        public static string GetString16355() => Cache[16355] ?? DecodeString(16355, 245466, 4);
        public static string GetString16356() => Cache[16356] ?? DecodeString(16356, 245470, 3);
        /// <summary>
        /// 16357 is the shortest entry in the run, and 16358 begins at 245473 + 2 = 245475.
        /// </summary>
        public static string GetString16357() => Cache[16357] ?? DecodeString(16357, 245473, 2);
        public static string GetString16358() => Cache[16358] ?? DecodeString(16358, 245475, 7);
        public static string GetString16359() => Cache[16359] ?? DecodeString(16359, 245482, 8);
        public static string GetString16360() => Cache[16360] ?? DecodeString(16360, 245490, 13);
        public static string GetString16361() => Cache[16361] ?? DecodeString(16361, 245503, 14);
        public static string GetString16362() => Cache[16362] ?? DecodeString(16362, 245517, 9);
        public static string GetString16363() => Cache[16363] ?? DecodeString(16363, 245526, 10);
        public static string GetString16364() => Cache[16364] ?? DecodeString(16364, 245536, 9);
        public static string GetString16365() => Cache[16365] ?? DecodeString(16365, 245545, 10);
        public static string GetString16366() => Cache[16366] ?? DecodeString(16366, 245555, 8);
        public static string GetString16367() => Cache[16367] ?? DecodeString(16367, 245563, 9);
        public static string GetString16368() => Cache[16368] ?? DecodeString(16368, 245572, 6);
        public static string GetString16369() => Cache[16369] ?? DecodeString(16369, 245578, 7);
        public static string GetString16370() => Cache[16370] ?? DecodeString(16370, 245585, 8);
        public static string GetString16371() => Cache[16371] ?? DecodeString(16371, 245593, 9);
        public static string GetString16372() => Cache[16372] ?? DecodeString(16372, 245602, 6);
        public static string GetString16373() => Cache[16373] ?? DecodeString(16373, 245608, 7);
        public static string GetString16374() => Cache[16374] ?? DecodeString(16374, 245615, 7);
        public static string GetString16375() => Cache[16375] ?? DecodeString(16375, 245622, 8);
        public static string GetString16376() => Cache[16376] ?? DecodeString(16376, 245630, 6);
        public static string GetString16377() => Cache[16377] ?? DecodeString(16377, 245636, 7);
        public static string GetString16378() => Cache[16378] ?? DecodeString(16378, 245643, 6);
        public static string GetString16379() => Cache[16379] ?? DecodeString(16379, 245649, 7);
        public static string GetString16380() => Cache[16380] ?? DecodeString(16380, 245656, 6);
        public static string GetString16381() => Cache[16381] ?? DecodeString(16381, 245662, 7);
        public static string GetString16382() => Cache[16382] ?? DecodeString(16382, 245669, 5);
        public static string GetString16383() => Cache[16383] ?? DecodeString(16383, 245674, 6);
        public static string GetString16384() => Cache[16384] ?? DecodeString(16384, 245680, 5);
        public static string GetString16385() => Cache[16385] ?? DecodeString(16385, 245685, 6);
        public static string GetString16386() => Cache[16386] ?? DecodeString(16386, 245691, 7);
        public static string GetString16387() => Cache[16387] ?? DecodeString(16387, 245698, 8);
        public static string GetString16388() => Cache[16388] ?? DecodeString(16388, 245706, 5);
        public static string GetString16389() => Cache[16389] ?? DecodeString(16389, 245711, 6);
        public static string GetString16390() => Cache[16390] ?? DecodeString(16390, 245717, 6);
        public static string GetString16391() => Cache[16391] ?? DecodeString(16391, 245723, 7);
        public static string GetString16392() => Cache[16392] ?? DecodeString(16392, 245730, 6);
        public static string GetString16393() => Cache[16393] ?? DecodeString(16393, 245736, 7);
        public static string GetString16394() => Cache[16394] ?? DecodeString(16394, 245743, 8);
        public static string GetString16395() => Cache[16395] ?? DecodeString(16395, 245751, 9);
        /// <summary>
        /// Neighbours of equal length still step by their own length. 16395 begins at 245751, and
        /// 245751 + 9 = 245760 is where 16396 begins.
        /// </summary>
        public static string GetString16396() => Cache[16396] ?? DecodeString(16396, 245760, 9);
        public static string GetString16397() => Cache[16397] ?? DecodeString(16397, 245769, 10);
        public static string GetString16398() => Cache[16398] ?? DecodeString(16398, 245779, 9);
        public static string GetString16399() => Cache[16399] ?? DecodeString(16399, 245788, 10);
        /// <summary>
        /// After the run of short entries the lengths grow again. 16400 spans 24, so 16401 begins
        /// at 245798 + 24 = 245822.
        /// </summary>
        public static string GetString16400() => Cache[16400] ?? DecodeString(16400, 245798, 24);
        public static string GetString16401() => Cache[16401] ?? DecodeString(16401, 245822, 14);
        public static string GetString16402() => Cache[16402] ?? DecodeString(16402, 245836, 13);
        public static string GetString16403() => Cache[16403] ?? DecodeString(16403, 245849, 17);
        public static string GetString16404() => Cache[16404] ?? DecodeString(16404, 245866, 21);
        public static string GetString16405() => Cache[16405] ?? DecodeString(16405, 245887, 27);
        public static string GetString16406() => Cache[16406] ?? DecodeString(16406, 245914, 18);
        public static string GetString16407() => Cache[16407] ?? DecodeString(16407, 245932, 19);
        public static string GetString16408() => Cache[16408] ?? DecodeString(16408, 245951, 26);
        public static string GetString16409() => Cache[16409] ?? DecodeString(16409, 245977, 16);
        public static string GetString16410() => Cache[16410] ?? DecodeString(16410, 245993, 20);
        public static string GetString16411() => Cache[16411] ?? DecodeString(16411, 246013, 20);
        public static string GetString16412() => Cache[16412] ?? DecodeString(16412, 246033, 15);
        public static string GetString16413() => Cache[16413] ?? DecodeString(16413, 246048, 24);
        public static string GetString16414() => Cache[16414] ?? DecodeString(16414, 246072, 23);
        public static string GetString16415() => Cache[16415] ?? DecodeString(16415, 246095, 20);
        public static string GetString16416() => Cache[16416] ?? DecodeString(16416, 246115, 24);
        public static string GetString16417() => Cache[16417] ?? DecodeString(16417, 246139, 19);
        public static string GetString16418() => Cache[16418] ?? DecodeString(16418, 246158, 27);
        /// <summary>
        /// 16419 spans 53, so 16420 begins at 246185 + 53 = 246238.
        /// </summary>
        public static string GetString16419() => Cache[16419] ?? DecodeString(16419, 246185, 53);
        public static string GetString16420() => Cache[16420] ?? DecodeString(16420, 246238, 12);
        /// <summary>
        /// 16421 spans 85, so 16422 begins at 246250 + 85 = 246335.
        /// </summary>
        public static string GetString16421() => Cache[16421] ?? DecodeString(16421, 246250, 85);
        public static string GetString16422() => Cache[16422] ?? DecodeString(16422, 246335, 22);
        public static string GetString16423() => Cache[16423] ?? DecodeString(16423, 246357, 38);
        public static string GetString16424() => Cache[16424] ?? DecodeString(16424, 246395, 23);
        /// <summary>
        /// This is the last entry in the block. It ends at 246418 + 17 = 246435. All the getters
        /// from 16038 through 16425 together cover 239278 up to 246435, which is 7157 positions.
        /// Moving any method within the class changes nothing, because only the numbers in each
        /// call tie a getter to its entry.
        /// </summary>
        public static string GetString16425() => Cache[16425] ?? DecodeString(16425, 246418, 17);
    }
}
