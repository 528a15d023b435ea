namespace App.Resources;


internal partial class StringTable {
   /// <summary>
   /// Every accessor here has the same shape. It reads slot N of StringCache and calls
   /// DecodeAndCache(N, offset, length) only when that slot is null. The ?? operator skips its
   /// right side when the left side is non-null, so a slot that already holds a string is returned
   /// directly and DecodeAndCache is not reached. The first argument must be the same number as the
   /// slot read on the left. If the two differ, the null check looks at one slot while
   /// DecodeAndCache is given another.
   /// </summary>
   public  static  string LoadCachedString10224() => StringCache[10224] ?? DecodeAndCache(10224, 129028, 7);
   /// <summary>
   /// 129035 + 19 = 129054, which is the offset passed for 10226.
   /// </summary>
   public  static  string LoadCachedString10225() => StringCache[10225] ?? DecodeAndCache(10225, 129035, 19);
   public  static  string LoadCachedString10226() => StringCache[10226] ?? DecodeAndCache(10226, 129054, 7);
   public  static  string LoadCachedString10227() => StringCache[10227] ?? DecodeAndCache(10227, 129061, 13);
   public  static  string LoadCachedString10228() => StringCache[10228] ?? DecodeAndCache(10228, 129074, 7);
   public  static  string LoadCachedString10229() => StringCache[10229] ?? DecodeAndCache(10229, 129081, 13);
   public  static  string LoadCachedString10230() => StringCache[10230] ?? DecodeAndCache(10230, 129094, 7);
   public  static  string LoadCachedString10231() => StringCache[10231] ?? DecodeAndCache(10231, 129101, 13);
   public  static  string LoadCachedString10232() => StringCache[10232] ?? DecodeAndCache(10232, 129114, 7);
   /// <summary>
   /// 129121 + 18 = 129139, the offset of 10234. Lengths vary from row to row, so an offset cannot
   /// be worked out from the index alone; only the running sum over the rows above gives it.
   /// </summary>
   public  static  string LoadCachedString10233() => StringCache[10233] ?? DecodeAndCache(10233, 129121, 18);
   public  static  string LoadCachedString10234() => StringCache[10234] ?? DecodeAndCache(10234, 129139, 7);
   public  static  string LoadCachedString10235() => StringCache[10235] ?? DecodeAndCache(10235, 129146, 8);
   public  static  string LoadCachedString10236() => StringCache[10236] ?? DecodeAndCache(10236, 129154, 7);
   public  static  string LoadCachedString10237() => StringCache[10237] ?? DecodeAndCache(10237, 129161, 8);
   public  static  string LoadCachedString10238() => StringCache[10238] ?? DecodeAndCache(10238, 129169, 7);
   public  static  string LoadCachedString10239() => StringCache[10239] ?? DecodeAndCache(10239, 129176, 13);
   public  static  string LoadCachedString10240() => StringCache[10240] ?? DecodeAndCache(10240, 129189, 7);
   public  static  string LoadCachedString10241() => StringCache[10241] ?? DecodeAndCache(10241, 129196, 13);
   public  static  string LoadCachedString10242() => StringCache[10242] ?? DecodeAndCache(10242, 129209, 7);
   public  static  string LoadCachedString10243() => StringCache[10243] ?? DecodeAndCache(10243, 129216, 13);
   public  static  string LoadCachedString10244() => StringCache[10244] ?? DecodeAndCache(10244, 129229, 7);
   public  static  string LoadCachedString10245() => StringCache[10245] ?? DecodeAndCache(10245, 129236, 7);
   public  static  string LoadCachedString10246() => StringCache[10246] ?? DecodeAndCache(10246, 129243, 7);
   public  static  string LoadCachedString10247() => StringCache[10247] ?? DecodeAndCache(10247, 129250, 7);
   public  static  string LoadCachedString10248() => StringCache[10248] ?? DecodeAndCache(10248, 129257, 7);
   public  static  string LoadCachedString10249() => StringCache[10249] ?? DecodeAndCache(10249, 129264, 7);
   public  static  string LoadCachedString10250() => StringCache[10250] ?? DecodeAndCache(10250, 129271, 7);
   public  static  string LoadCachedString10251() => StringCache[10251] ?? DecodeAndCache(10251, 129278, 7);
   /// <summary>
   /// This is the longest length in this part of the table. 129285 + 27 = 129312, which is where
   /// 10253 begins.
   /// </summary>
   public  static  string LoadCachedString10252() => StringCache[10252] ?? DecodeAndCache(10252, 129285, 27);
   public  static  string LoadCachedString10253() => StringCache[10253] ?? DecodeAndCache(10253, 129312, 7);
   public  static  string LoadCachedString10254() => StringCache[10254] ?? DecodeAndCache(10254, 129319, 13);
   public  static  string LoadCachedString10255() => StringCache[10255] ?? DecodeAndCache(10255, 129332, 7);
   public  static  string LoadCachedString10256() => StringCache[10256] ?? DecodeAndCache(10256, 129339, 21);
   public  static  string LoadCachedString10257() => StringCache[10257] ?? DecodeAndCache(10257, 129360, 7);
   public  static  string LoadCachedString10258() => StringCache[10258] ?? DecodeAndCache(10258, 129367, 7);
   public  static  string LoadCachedString10259() => StringCache[10259] ?? DecodeAndCache(10259, 129374, 7);
   public  static  string LoadCachedString10260() => StringCache[10260] ?? DecodeAndCache(10260, 129381, 13);
   public  static  string LoadCachedString10261() => StringCache[10261] ?? DecodeAndCache(10261, 129394, 7);
   public  static  string LoadCachedString10262() => StringCache[10262] ?? DecodeAndCache(10262, 129401, 18);
   public  static  string LoadCachedString10263() => StringCache[10263] ?? DecodeAndCache(10263, 129419, 7);
   public  static  string LoadCachedString10264() => StringCache[10264] ?? DecodeAndCache(10264, 129426, 21);
   public  static  string LoadCachedString10265() => StringCache[10265] ?? DecodeAndCache(10265, 129447, 7);
   public  static  string LoadCachedString10266() => StringCache[10266] ?? DecodeAndCache(10266, 129454, 24);
   public  static  string LoadCachedString10267() => StringCache[10267] ?? DecodeAndCache(10267, 129478, 7);
   public  static  string LoadCachedString10268() => StringCache[10268] ?? DecodeAndCache(10268, 129485, 24);
   public  static  string LoadCachedString10269() => StringCache[10269] ?? DecodeAndCache(10269, 129509, 7);
   public  static  string LoadCachedString10270() => StringCache[10270] ?? DecodeAndCache(10270, 129516, 8);
   public  static  string LoadCachedString10271() => StringCache[10271] ?? DecodeAndCache(10271, 129524, 7);
   public  static  string LoadCachedString10272() => StringCache[10272] ?? DecodeAndCache(10272, 129531, 7);
   public  static  string LoadCachedString10273() => StringCache[10273] ?? DecodeAndCache(10273, 129538, 7);
   /// <summary>
   /// 129545 + 10 = 129555. When checking a row by hand, compare its offset with the sum for the
   /// row just above; a row that agrees with its neighbours on both sides is consistent.
   /// </summary>
   public  static  string LoadCachedString10274() => StringCache[10274] ?? DecodeAndCache(10274, 129545, 10);
   public  static  string LoadCachedString10275() => StringCache[10275] ?? DecodeAndCache(10275, 129555, 7);
   public  static  string LoadCachedString10276() => StringCache[10276] ?? DecodeAndCache(10276, 129562, 7);
   public  static  string LoadCachedString10277() => StringCache[10277] ?? DecodeAndCache(10277, 129569, 7);
   public  static  string LoadCachedString10278() => StringCache[10278] ?? DecodeAndCache(10278, 129576, 10);
   public  static  string LoadCachedString10279() => StringCache[10279] ?? DecodeAndCache(10279, 129586, 7);
   public  static  string LoadCachedString10280() => StringCache[10280] ?? DecodeAndCache(10280, 129593, 13);
   public  static  string LoadCachedString10281() => StringCache[10281] ?? DecodeAndCache(10281, 129606, 7);
   public  static  string LoadCachedString10282() => StringCache[10282] ?? DecodeAndCache(10282, 129613, 13);
   public  static  string LoadCachedString10283() => StringCache[10283] ?? DecodeAndCache(10283, 129626, 7);
   public  static  string LoadCachedString10284() => StringCache[10284] ?? DecodeAndCache(10284, 129633, 13);
   public  static  string LoadCachedString10285() => StringCache[10285] ?? DecodeAndCache(10285, 129646, 7);
   public  static  string LoadCachedString10286() => StringCache[10286] ?? DecodeAndCache(10286, 129653, 7);
   public  static  string LoadCachedString10287() => StringCache[10287] ?? DecodeAndCache(10287, 129660, 7);
   public  static  string LoadCachedString10288() => StringCache[10288] ?? DecodeAndCache(10288, 129667, 7);
   public  static  string LoadCachedString10289() => StringCache[10289] ?? DecodeAndCache(10289, 129674, 7);
   public  static  string LoadCachedString10290() => StringCache[10290] ?? DecodeAndCache(10290, 129681, 7);
   public  static  string LoadCachedString10291() => StringCache[10291] ?? DecodeAndCache(10291, 129688, 7);
   public  static  string LoadCachedString10292() => StringCache[10292] ?? DecodeAndCache(10292, 129695, 7);
   public  static  string LoadCachedString10293() => StringCache[10293] ?? DecodeAndCache(10293, 129702, 7);
   public  static  string LoadCachedString10294() => StringCache[10294] ?? DecodeAndCache(10294, 129709, 7);
   public  static  string LoadCachedString10295() => StringCache[10295] ?? DecodeAndCache(10295, 129716, 24);
   public  static  string LoadCachedString10296() => StringCache[10296] ?? DecodeAndCache(10296, 129740, 7);
   public  static  string LoadCachedString10297() => StringCache[10297] ?? DecodeAndCache(10297, 129747, 7);
   public  static  string LoadCachedString10298() => StringCache[10298] ?? DecodeAndCache(10298, 129754, 7);
   public  static  string LoadCachedString10299() => StringCache[10299] ?? DecodeAndCache(10299, 129761, 19);
   public  static  string LoadCachedString10300() => StringCache[10300] ?? DecodeAndCache(10300, 129780, 7);
   public  static  string LoadCachedString10301() => StringCache[10301] ?? DecodeAndCache(10301, 129787, 13);
   public  static  string LoadCachedString10302() => StringCache[10302] ?? DecodeAndCache(10302, 129800, 7);
   public  static  string LoadCachedString10303() => StringCache[10303] ?? DecodeAndCache(10303, 129807, 7);
   public  static  string LoadCachedString10304() => StringCache[10304] ?? DecodeAndCache(10304, 129814, 7);
   public  static  string LoadCachedString10305() => StringCache[10305] ?? DecodeAndCache(10305, 129821, 7);
   public  static  string LoadCachedString10306() => StringCache[10306] ?? DecodeAndCache(10306, 129828, 10);
   public  static  string LoadCachedString10307() => StringCache[10307] ?? DecodeAndCache(10307, 129838, 7);
   public  static  string LoadCachedString10308() => StringCache[10308] ?? DecodeAndCache(10308, 129845, 13);
   public  static  string LoadCachedString10309() => StringCache[10309] ?? DecodeAndCache(10309, 129858, 7);
   public  static  string LoadCachedString10310() => StringCache[10310] ?? DecodeAndCache(10310, 129865, 15);
   public  static  string LoadCachedString10311() => StringCache[10311] ?? DecodeAndCache(10311, 129880, 7);
   public  static  string LoadCachedString10312() => StringCache[10312] ?? DecodeAndCache(10312, 129887, 7);
   public  static  string LoadCachedString10313() => StringCache[10313] ?? DecodeAndCache(10313, 129894, 7);
   public  static  string LoadCachedString10314() => StringCache[10314] ?? DecodeAndCache(10314, 129901, 7);
   public  static  string LoadCachedString10315() => StringCache[10315] ?? DecodeAndCache(10315, 129908, 15);
   public  static  string LoadCachedString10316() => StringCache[10316] ?? DecodeAndCache(10316, 129923, 7);
   public  static  string LoadCachedString10317() => StringCache[10317] ?? DecodeAndCache(10317, 129930, 10);
   public  static  string LoadCachedString10318() => StringCache[10318] ?? DecodeAndCache(10318, 129940, 7);
   public  static  string LoadCachedString10319() => StringCache[10319] ?? DecodeAndCache(10319, 129947, 18);
   public  static  string LoadCachedString10320() => StringCache[10320] ?? DecodeAndCache(10320, 129965, 7);
   public  static  string LoadCachedString10321() => StringCache[10321] ?? DecodeAndCache(10321, 129972, 7);
   public  static  string LoadCachedString10322() => StringCache[10322] ?? DecodeAndCache(10322, 129979, 7);
   public  static  string LoadCachedString10323() => StringCache[10323] ?? DecodeAndCache(10323, 129986, 13);
   /// <summary>
   /// The offsets pass 130000 between these two rows: 129999 + 7 = 130006, the offset of 10325.
   /// Nothing else about the row changes at that point.
   /// </summary>
   public  static  string LoadCachedString10324() => StringCache[10324] ?? DecodeAndCache(10324, 129999, 7);
   public  static  string LoadCachedString10325() => StringCache[10325] ?? DecodeAndCache(10325, 130006, 18);
   public  static  string LoadCachedString10326() => StringCache[10326] ?? DecodeAndCache(10326, 130024, 7);
   public  static  string LoadCachedString10327() => StringCache[10327] ?? DecodeAndCache(10327, 130031, 7);
   public  static  string LoadCachedString10328() => StringCache[10328] ?? DecodeAndCache(10328, 130038, 7);
   public  static  string LoadCachedString10329() => StringCache[10329] ?? DecodeAndCache(10329, 130045, 24);
   public  static  string LoadCachedString10330() => StringCache[10330] ?? DecodeAndCache(10330, 130069, 7);
   public  static  string LoadCachedString10331() => StringCache[10331] ?? DecodeAndCache(10331, 130076, 24);
   public  static  string LoadCachedString10332() => StringCache[10332] ?? DecodeAndCache(10332, 130100, 7);
   public  static  string LoadCachedString10333() => StringCache[10333] ?? DecodeAndCache(10333, 130107, 24);
   public  static  string LoadCachedString10334() => StringCache[10334] ?? DecodeAndCache(10334, 130131, 7);
   public  static  string LoadCachedString10335() => StringCache[10335] ?? DecodeAndCache(10335, 130138, 24);
   public  static  string LoadCachedString10336() => StringCache[10336] ?? DecodeAndCache(10336, 130162, 7);
   public  static  string LoadCachedString10337() => StringCache[10337] ?? DecodeAndCache(10337, 130169, 7);
   public  static  string LoadCachedString10338() => StringCache[10338] ?? DecodeAndCache(10338, 130176, 10);
   public  static  string LoadCachedString10339() => StringCache[10339] ?? DecodeAndCache(10339, 130186, 7);
   public  static  string LoadCachedString10340() => StringCache[10340] ?? DecodeAndCache(10340, 130193, 7);
   public  static  string LoadCachedString10341() => StringCache[10341] ?? DecodeAndCache(10341, 130200, 7);
   public  static  string LoadCachedString10342() => StringCache[10342] ?? DecodeAndCache(10342, 130207, 10);
   public  static  string LoadCachedString10343() => StringCache[10343] ?? DecodeAndCache(10343, 130217, 7);
   public  static  string LoadCachedString10344() => StringCache[10344] ?? DecodeAndCache(10344, 130224, 7);
   public  static  string LoadCachedString10345() => StringCache[10345] ?? DecodeAndCache(10345, 130231, 7);
   public  static  string LoadCachedString10346() => StringCache[10346] ?? DecodeAndCache(10346, 130238, 10);
   public  static  string LoadCachedString10347() => StringCache[10347] ?? DecodeAndCache(10347, 130248, 7);
   public  static  string LoadCachedString10348() => StringCache[10348] ?? DecodeAndCache(10348, 130255, 18);
   public  static  string LoadCachedString10349() => StringCache[10349] ?? DecodeAndCache(10349, 130273, 7);
   public  static  string LoadCachedString10350() => StringCache[10350] ?? DecodeAndCache(10350, 130280, 21);
   public  static  string LoadCachedString10351() => StringCache[10351] ?? DecodeAndCache(10351, 130301, 7);
   public  static  string LoadCachedString10352() => StringCache[10352] ?? DecodeAndCache(10352, 130308, 24);
   public  static  string LoadCachedString10353() => StringCache[10353] ?? DecodeAndCache(10353, 130332, 7);
   public  static  string LoadCachedString10354() => StringCache[10354] ?? DecodeAndCache(10354, 130339, 7);
   public  static  string LoadCachedString10355() => StringCache[10355] ?? DecodeAndCache(10355, 130346, 21);
   public  static  string LoadCachedString10356() => StringCache[10356] ?? DecodeAndCache(10356, 130367, 7);
   public  static  string LoadCachedString10357() => StringCache[10357] ?? DecodeAndCache(10357, 130374, 7);
   public  static  string LoadCachedString10358() => StringCache[10358] ?? DecodeAndCache(10358, 130381, 7);
   public  static  string LoadCachedString10359() => StringCache[10359] ?? DecodeAndCache(10359, 130388, 15);
   public  static  string LoadCachedString10360() => StringCache[10360] ?? DecodeAndCache(10360, 130403, 7);
   public  static  string LoadCachedString10361() => StringCache[10361] ?? DecodeAndCache(10361, 130410, 7);
   public  static  string LoadCachedString10362() => StringCache[10362] ?? DecodeAndCache(10362, 130417, 7);
   public  static  string LoadCachedString10363() => StringCache[10363] ?? DecodeAndCache(10363, 130424, 10);
   public  static  string LoadCachedString10364() => StringCache[10364] ?? DecodeAndCache(10364, 130434, 7);
   public  static  string LoadCachedString10365() => StringCache[10365] ?? DecodeAndCache(10365, 130441, 7);
   public  static  string LoadCachedString10366() => StringCache[10366] ?? DecodeAndCache(10366, 130448, 7);
   public  static  string LoadCachedString10367() => StringCache[10367] ?? DecodeAndCache(10367, 130455, 18);
   public  static  string LoadCachedString10368() => StringCache[10368] ?? DecodeAndCache(10368, 130473, 7);
   public  static  string LoadCachedString10369() => StringCache[10369] ?? DecodeAndCache(10369, 130480, 7);
   public  static  string LoadCachedString10370() => StringCache[10370] ?? DecodeAndCache(10370, 130487, 7);
   public  static  string LoadCachedString10371() => StringCache[10371] ?? DecodeAndCache(10371, 130494, 7);
   public  static  string LoadCachedString10372() => StringCache[10372] ?? DecodeAndCache(10372, 130501, 15);
   public  static  string LoadCachedString10373() => StringCache[10373] ?? DecodeAndCache(10373, 130516, 7);
   public  static  string LoadCachedString10374() => StringCache[10374] ?? DecodeAndCache(10374, 130523, 13);
   public  static  string LoadCachedString10375() => StringCache[10375] ?? DecodeAndCache(10375, 130536, 7);
   public  static  string LoadCachedString10376() => StringCache[10376] ?? DecodeAndCache(10376, 130543, 7);
   public  static  string LoadCachedString10377() => StringCache[10377] ?? DecodeAndCache(10377, 130550, 10);
   public  static  string LoadCachedString10378() => StringCache[10378] ?? DecodeAndCache(10378, 130560, 7);
   public  static  string LoadCachedString10379() => StringCache[10379] ?? DecodeAndCache(10379, 130567, 7);
   public  static  string LoadCachedString10380() => StringCache[10380] ?? DecodeAndCache(10380, 130574, 7);
   public  static  string LoadCachedString10381() => StringCache[10381] ?? DecodeAndCache(10381, 130581, 7);
   public  static  string LoadCachedString10382() => StringCache[10382] ?? DecodeAndCache(10382, 130588, 7);
   public  static  string LoadCachedString10383() => StringCache[10383] ?? DecodeAndCache(10383, 130595, 7);
   public  static  string LoadCachedString10384() => StringCache[10384] ?? DecodeAndCache(10384, 130602, 18);
   public  static  string LoadCachedString10385() => StringCache[10385] ?? DecodeAndCache(10385, 130620, 7);
   public  static  string LoadCachedString10386() => StringCache[10386] ?? DecodeAndCache(10386, 130627, 7);
   public  static  string LoadCachedString10387() => StringCache[10387] ?? DecodeAndCache(10387, 130634, 7);
   public  static  string LoadCachedString10388() => StringCache[10388] ?? DecodeAndCache(10388, 130641, 7);
   public  static  string LoadCachedString10389() => StringCache[10389] ?? DecodeAndCache(10389, 130648, 7);
   public  static  string LoadCachedString10390() => StringCache[10390] ?? DecodeAndCache(10390, 130655, 7);
   public  static  string LoadCachedString10391() => StringCache[10391] ?? DecodeAndCache(10391, 130662, 7);
   public  static  string LoadCachedString10392() => StringCache[10392] ?? DecodeAndCache(10392, 130669, 7);
   public  static  string LoadCachedString10393() => StringCache[10393] ?? DecodeAndCache(10393, 130676, 7);
   /// <summary>
   /// Several entries take only 4, the shortest length shown here. 130683 + 4 = 130687, the offset
   /// of 10395.
   /// </summary>
   public  static  string LoadCachedString10394() => StringCache[10394] ?? DecodeAndCache(10394, 130683, 4);
   public  static  string LoadCachedString10395() => StringCache[10395] ?? DecodeAndCache(10395, 130687, 7);
   public  static  string LoadCachedString10396() => StringCache[10396] ?? DecodeAndCache(10396, 130694, 7);
   public  static  string LoadCachedString10397() => StringCache[10397] ?? DecodeAndCache(10397, 130701, 7);
   public  static  string LoadCachedString10398() => StringCache[10398] ?? DecodeAndCache(10398, 130708, 8);
   public  static  string LoadCachedString10399() => StringCache[10399] ?? DecodeAndCache(10399, 130716, 7);
   public  static  string LoadCachedString10400() => StringCache[10400] ?? DecodeAndCache(10400, 130723, 7);
   public  static  string LoadCachedString10401() => StringCache[10401] ?? DecodeAndCache(10401, 130730, 7);
   public  static  string LoadCachedString10402() => StringCache[10402] ?? DecodeAndCache(10402, 130737, 13);
   public  static  string LoadCachedString10403() => StringCache[10403] ?? DecodeAndCache(10403, 130750, 7);
   public  static  string LoadCachedString10404() => StringCache[10404] ?? DecodeAndCache(10404, 130757, 8);
   public  static  string LoadCachedString10405() => StringCache[10405] ?? DecodeAndCache(10405, 130765, 7);
   public  static  string LoadCachedString10406() => StringCache[10406] ?? DecodeAndCache(10406, 130772, 7);
   public  static  string LoadCachedString10407() => StringCache[10407] ?? DecodeAndCache(10407, 130779, 7);
   public  static  string LoadCachedString10408() => StringCache[10408] ?? DecodeAndCache(10408, 130786, 10);
   public  static  string LoadCachedString10409() => StringCache[10409] ?? DecodeAndCache(10409, 130796, 7);
   public  static  string LoadCachedString10410() => StringCache[10410] ?? DecodeAndCache(10410, 130803, 21);
   public  static  string LoadCachedString10411() => StringCache[10411] ?? DecodeAndCache(10411, 130824, 7);
   public  static  string LoadCachedString10412() => StringCache[10412] ?? DecodeAndCache(10412, 130831, 7);
   public  static  string LoadCachedString10413() => StringCache[10413] ?? DecodeAndCache(10413, 130838, 7);
   public  static  string LoadCachedString10414() => StringCache[10414] ?? DecodeAndCache(10414, 130845, 7);
   public  static  string LoadCachedString10415() => StringCache[10415] ?? DecodeAndCache(10415, 130852, 7);
   public  static  string LoadCachedString10416() => StringCache[10416] ?? DecodeAndCache(10416, 130859, 13);
   public  static  string LoadCachedString10417() => StringCache[10417] ?? DecodeAndCache(10417, 130872, 7);
   public  static  string LoadCachedString10418() => StringCache[10418] ?? DecodeAndCache(10418, 130879, 10);
   public  static  string LoadCachedString10419() => StringCache[10419] ?? DecodeAndCache(10419, 130889, 7);
   /// <summary>
   /// 130896 + 4 = 130900, the offset of 10421.
   /// </summary>
   public  static  string LoadCachedString10420() => StringCache[10420] ?? DecodeAndCache(10420, 130896, 4);
   public  static  string LoadCachedString10421() => StringCache[10421] ?? DecodeAndCache(10421, 130900, 7);
   public  static  string LoadCachedString10422() => StringCache[10422] ?? DecodeAndCache(10422, 130907, 10);
   public  static  string LoadCachedString10423() => StringCache[10423] ?? DecodeAndCache(10423, 130917, 7);
   public  static  string LoadCachedString10424() => StringCache[10424] ?? DecodeAndCache(10424, 130924, 8);
   public  static  string LoadCachedString10425() => StringCache[10425] ?? DecodeAndCache(10425, 130932, 7);
   public  static  string LoadCachedString10426() => StringCache[10426] ?? DecodeAndCache(10426, 130939, 7);
   public  static  string LoadCachedString10427() => StringCache[10427] ?? DecodeAndCache(10427, 130946, 8);
   public  static  string LoadCachedString10428() => StringCache[10428] ?? DecodeAndCache(10428, 130954, 7);
   public  static  string LoadCachedString10429() => StringCache[10429] ?? DecodeAndCache(10429, 130961, 7);
   public  static  string LoadCachedString10430() => StringCache[10430] ?? DecodeAndCache(10430, 130968, 7);
   public  static  string LoadCachedString10431() => StringCache[10431] ?? DecodeAndCache(10431, 130975, 7);
   public  static  string LoadCachedString10432() => StringCache[10432] ?? DecodeAndCache(10432, 130982, 7);
   public  static  string LoadCachedString10433() => StringCache[10433] ?? DecodeAndCache(10433, 130989, 7);
   public  static  string LoadCachedString10434() => StringCache[10434] ?? DecodeAndCache(10434, 130996, 7);
   /// <summary>
   /// 130996 + 7 = 131003, so 10435 starts there and runs to 131024.
   /// </summary>
   public  static  string LoadCachedString10435() => StringCache[10435] ?? DecodeAndCache(10435, 131003, 21);
   public  static  string LoadCachedString10436() => StringCache[10436] ?? DecodeAndCache(10436, 131024, 7);
   public  static  string LoadCachedString10437() => StringCache[10437] ?? DecodeAndCache(10437, 131031, 13);
   public  static  string LoadCachedString10438() => StringCache[10438] ?? DecodeAndCache(10438, 131044, 7);
   public  static  string LoadCachedString10439() => StringCache[10439] ?? DecodeAndCache(10439, 131051, 7);
   public  static  string LoadCachedString10440() => StringCache[10440] ?? DecodeAndCache(10440, 131058, 7);
   public  static  string LoadCachedString10441() => StringCache[10441] ?? DecodeAndCache(10441, 131065, 13);
   public  static  string LoadCachedString10442() => StringCache[10442] ?? DecodeAndCache(10442, 131078, 7);
   public  static  string LoadCachedString10443() => StringCache[10443] ?? DecodeAndCache(10443, 131085, 8);
   public  static  string LoadCachedString10444() => StringCache[10444] ?? DecodeAndCache(10444, 131093, 7);
   public  static  string LoadCachedString10445() => StringCache[10445] ?? DecodeAndCache(10445, 131100, 13);
   public  static  string LoadCachedString10446() => StringCache[10446] ?? DecodeAndCache(10446, 131113, 7);
   public  static  string LoadCachedString10447() => StringCache[10447] ?? DecodeAndCache(10447, 131120, 8);
   public  static  string LoadCachedString10448() => StringCache[10448] ?? DecodeAndCache(10448, 131128, 7);
   public  static  string LoadCachedString10449() => StringCache[10449] ?? DecodeAndCache(10449, 131135, 7);
   public  static  string LoadCachedString10450() => StringCache[10450] ?? DecodeAndCache(10450, 131142, 7);
   public  static  string LoadCachedString10451() => StringCache[10451] ?? DecodeAndCache(10451, 131149, 13);
   public  static  string LoadCachedString10452() => StringCache[10452] ?? DecodeAndCache(10452, 131162, 7);
   public  static  string LoadCachedString10453() => StringCache[10453] ?? DecodeAndCache(10453, 131169, 7);
   public  static  string LoadCachedString10454() => StringCache[10454] ?? DecodeAndCache(10454, 131176, 7);
   public  static  string LoadCachedString10455() => StringCache[10455] ?? DecodeAndCache(10455, 131183, 7);
   public  static  string LoadCachedString10456() => StringCache[10456] ?? DecodeAndCache(10456, 131190, 7);
   public  static  string LoadCachedString10457() => StringCache[10457] ?? DecodeAndCache(10457, 131197, 13);
   public  static  string LoadCachedString10458() => StringCache[10458] ?? DecodeAndCache(10458, 131210, 7);
   public  static  string LoadCachedString10459() => StringCache[10459] ?? DecodeAndCache(10459, 131217, 7);
   public  static  string LoadCachedString10460() => StringCache[10460] ?? DecodeAndCache(10460, 131224, 7);
   public  static  string LoadCachedString10461() => StringCache[10461] ?? DecodeAndCache(10461, 131231, 18);
   public  static  string LoadCachedString10462() => StringCache[10462] ?? DecodeAndCache(10462, 131249, 7);
   public  static  string LoadCachedString10463() => StringCache[10463] ?? DecodeAndCache(10463, 131256, 8);
   public  static  string LoadCachedString10464() => StringCache[10464] ?? DecodeAndCache(10464, 131264, 7);
   public  static  string LoadCachedString10465() => StringCache[10465] ?? DecodeAndCache(10465, 131271, 7);
   public  static  string LoadCachedString10466() => StringCache[10466] ?? DecodeAndCache(10466, 131278, 7);
   public  static  string LoadCachedString10467() => StringCache[10467] ?? DecodeAndCache(10467, 131285, 7);
   public  static  string LoadCachedString10468() => StringCache[10468] ?? DecodeAndCache(10468, 131292, 7);
   public  static  string LoadCachedString10469() => StringCache[10469] ?? DecodeAndCache(10469, 131299, 7);
   public  static  string LoadCachedString10470() => StringCache[10470] ?? DecodeAndCache(10470, 131306, 7);
   public  static  string LoadCachedString10471() => StringCache[10471] ?? DecodeAndCache(10471, 131313, 13);
   public  static  string LoadCachedString10472() => StringCache[10472] ?? DecodeAndCache(10472, 131326, 7);
   public  static  string LoadCachedString10473() => StringCache[10473] ?? DecodeAndCache(10473, 131333, 7);
   public  static  string LoadCachedString10474() => StringCache[10474] ?? DecodeAndCache(10474, 131340, 7);
   public  static  string LoadCachedString10475() => StringCache[10475] ?? DecodeAndCache(10475, 131347, 7);
   public  static  string LoadCachedString10476() => StringCache[10476] ?? DecodeAndCache(10476, 131354, 7);
   public  static  string LoadCachedString10477() => StringCache[10477] ?? DecodeAndCache(10477, 131361, 7);
   public  static  string LoadCachedString10478() => StringCache[10478] ?? DecodeAndCache(10478, 131368, 13);
   public  static  string LoadCachedString10479() => StringCache[10479] ?? DecodeAndCache(10479, 131381, 7);
   /// <summary>
   /// 131388 + 24 = 131412, the offset of 10481. Lengths of 24 appear several times here, each
   /// followed by a row starting 24 units later.
   /// </summary>
   public  static  string LoadCachedString10480() => StringCache[10480] ?? DecodeAndCache(10480, 131388, 24);
   public  static  string LoadCachedString10481() => StringCache[10481] ?? DecodeAndCache(10481, 131412, 7);
   public  static  string LoadCachedString10482() => StringCache[10482] ?? DecodeAndCache(10482, 131419, 13);
   public  static  string LoadCachedString10483() => StringCache[10483] ?? DecodeAndCache(10483, 131432, 7);
   public  static  string LoadCachedString10484() => StringCache[10484] ?? DecodeAndCache(10484, 131439, 7);
   public  static  string LoadCachedString10485() => StringCache[10485] ?? DecodeAndCache(10485, 131446, 7);
   public  static  string LoadCachedString10486() => StringCache[10486] ?? DecodeAndCache(10486, 131453, 7);
   public  static  string LoadCachedString10487() => StringCache[10487] ?? DecodeAndCache(10487, 131460, 18);
   public  static  string LoadCachedString10488() => StringCache[10488] ?? DecodeAndCache(10488, 131478, 7);
   public  static  string LoadCachedString10489() => StringCache[10489] ?? DecodeAndCache(10489, 131485, 7);
   public  static  string LoadCachedString10490() => StringCache[10490] ?? DecodeAndCache(10490, 131492, 7);
   public  static  string LoadCachedString10491() => StringCache[10491] ?? DecodeAndCache(10491, 131499, 15);
   public  static  string LoadCachedString10492() => StringCache[10492] ?? DecodeAndCache(10492, 131514, 7);
   public  static  string LoadCachedString10493() => StringCache[10493] ?? DecodeAndCache(10493, 131521, 15);
   public  static  string LoadCachedString10494() => StringCache[10494] ?? DecodeAndCache(10494, 131536, 7);
   public  static  string LoadCachedString10495() => StringCache[10495] ?? DecodeAndCache(10495, 131543, 8);
   public  static  string LoadCachedString10496() => StringCache[10496] ?? DecodeAndCache(10496, 131551, 7);
   public  static  string LoadCachedString10497() => StringCache[10497] ?? DecodeAndCache(10497, 131558, 8);
   public  static  string LoadCachedString10498() => StringCache[10498] ?? DecodeAndCache(10498, 131566, 7);
   public  static  string LoadCachedString10499() => StringCache[10499] ?? DecodeAndCache(10499, 131573, 7);
   public  static  string LoadCachedString10500() => StringCache[10500] ?? DecodeAndCache(10500, 131580, 8);
   public  static  string LoadCachedString10501() => StringCache[10501] ?? DecodeAndCache(10501, 131588, 7);
   public  static  string LoadCachedString10502() => StringCache[10502] ?? DecodeAndCache(10502, 131595, 8);
   public  static  string LoadCachedString10503() => StringCache[10503] ?? DecodeAndCache(10503, 131603, 7);
   public  static  string LoadCachedString10504() => StringCache[10504] ?? DecodeAndCache(10504, 131610, 15);
   public  static  string LoadCachedString10505() => StringCache[10505] ?? DecodeAndCache(10505, 131625, 7);
   public  static  string LoadCachedString10506() => StringCache[10506] ?? DecodeAndCache(10506, 131632, 10);
   public  static  string LoadCachedString10507() => StringCache[10507] ?? DecodeAndCache(10507, 131642, 7);
   public  static  string LoadCachedString10508() => StringCache[10508] ?? DecodeAndCache(10508, 131649, 13);
   public  static  string LoadCachedString10509() => StringCache[10509] ?? DecodeAndCache(10509, 131662, 7);
   public  static  string LoadCachedString10510() => StringCache[10510] ?? DecodeAndCache(10510, 131669, 7);
   public  static  string LoadCachedString10511() => StringCache[10511] ?? DecodeAndCache(10511, 131676, 7);
   public  static  string LoadCachedString10512() => StringCache[10512] ?? DecodeAndCache(10512, 131683, 10);
   public  static  string LoadCachedString10513() => StringCache[10513] ?? DecodeAndCache(10513, 131693, 7);
   public  static  string LoadCachedString10514() => StringCache[10514] ?? DecodeAndCache(10514, 131700, 10);
   public  static  string LoadCachedString10515() => StringCache[10515] ?? DecodeAndCache(10515, 131710, 7);
   public  static  string LoadCachedString10516() => StringCache[10516] ?? DecodeAndCache(10516, 131717, 13);
   public  static  string LoadCachedString10517() => StringCache[10517] ?? DecodeAndCache(10517, 131730, 7);
   public  static  string LoadCachedString10518() => StringCache[10518] ?? DecodeAndCache(10518, 131737, 7);
   public  static  string LoadCachedString10519() => StringCache[10519] ?? DecodeAndCache(10519, 131744, 7);
   public  static  string LoadCachedString10520() => StringCache[10520] ?? DecodeAndCache(10520, 131751, 7);
   public  static  string LoadCachedString10521() => StringCache[10521] ?? DecodeAndCache(10521, 131758, 7);
   public  static  string LoadCachedString10522() => StringCache[10522] ?? DecodeAndCache(10522, 131765, 8);
   public  static  string LoadCachedString10523() => StringCache[10523] ?? DecodeAndCache(10523, 131773, 7);
   public  static  string LoadCachedString10524() => StringCache[10524] ?? DecodeAndCache(10524, 131780, 18);
   public  static  string LoadCachedString10525() => StringCache[10525] ?? DecodeAndCache(10525, 131798, 7);
   public  static  string LoadCachedString10526() => StringCache[10526] ?? DecodeAndCache(10526, 131805, 7);
   public  static  string LoadCachedString10527() => StringCache[10527] ?? DecodeAndCache(10527, 131812, 7);
   public  static  string LoadCachedString10528() => StringCache[10528] ?? DecodeAndCache(10528, 131819, 8);
   public  static  string LoadCachedString10529() => StringCache[10529] ?? DecodeAndCache(10529, 131827, 7);
   public  static  string LoadCachedString10530() => StringCache[10530] ?? DecodeAndCache(10530, 131834, 7);
   public  static  string LoadCachedString10531() => StringCache[10531] ?? DecodeAndCache(10531, 131841, 7);
   public  static  string LoadCachedString10532() => StringCache[10532] ?? DecodeAndCache(10532, 131848, 15);
   public  static  string LoadCachedString10533() => StringCache[10533] ?? DecodeAndCache(10533, 131863, 7);
   public  static  string LoadCachedString10534() => StringCache[10534] ?? DecodeAndCache(10534, 131870, 7);
   public  static  string LoadCachedString10535() => StringCache[10535] ?? DecodeAndCache(10535, 131877, 7);
   public  static  string LoadCachedString10536() => StringCache[10536] ?? DecodeAndCache(10536, 131884, 7);
   public  static  string LoadCachedString10537() => StringCache[10537] ?? DecodeAndCache(10537, 131891, 7);
   public  static  string LoadCachedString10538() => StringCache[10538] ?? DecodeAndCache(10538, 131898, 13);
   public  static  string LoadCachedString10539() => StringCache[10539] ?? DecodeAndCache(10539, 131911, 7);
   public  static  string LoadCachedString10540() => StringCache[10540] ?? DecodeAndCache(10540, 131918, 7);
   public  static  string LoadCachedString10541() => StringCache[10541] ?? DecodeAndCache(10541, 131925, 7);
   public  static  string LoadCachedString10542() => StringCache[10542] ?? DecodeAndCache(10542, 131932, 4);
   public  static  string LoadCachedString10543() => StringCache[10543] ?? DecodeAndCache(10543, 131936, 7);
   public  static  string LoadCachedString10544() => StringCache[10544] ?? DecodeAndCache(10544, 131943, 7);
   public  static  string LoadCachedString10545() => StringCache[10545] ?? DecodeAndCache(10545, 131950, 7);
   public  static  string LoadCachedString10546() => StringCache[10546] ?? DecodeAndCache(10546, 131957, 8);
   public  static  string LoadCachedString10547() => StringCache[10547] ?? DecodeAndCache(10547, 131965, 7);
   public  static  string LoadCachedString10548() => StringCache[10548] ?? DecodeAndCache(10548, 131972, 7);
   public  static  string LoadCachedString10549() => StringCache[10549] ?? DecodeAndCache(10549, 131979, 7);
   public  static  string LoadCachedString10550() => StringCache[10550] ?? DecodeAndCache(10550, 131986, 13);
   /// <summary>
   /// The offsets pass 132000 inside this stretch: 131986 + 13 = 131999 for 10551, then 131999 + 7
   /// = 132006 for 10552.
   /// </summary>
   public  static  string LoadCachedString10551() => StringCache[10551] ?? DecodeAndCache(10551, 131999, 7);
   public  static  string LoadCachedString10552() => StringCache[10552] ?? DecodeAndCache(10552, 132006, 7);
   public  static  string LoadCachedString10553() => StringCache[10553] ?? DecodeAndCache(10553, 132013, 7);
   public  static  string LoadCachedString10554() => StringCache[10554] ?? DecodeAndCache(10554, 132020, 8);
   public  static  string LoadCachedString10555() => StringCache[10555] ?? DecodeAndCache(10555, 132028, 7);
   public  static  string LoadCachedString10556() => StringCache[10556] ?? DecodeAndCache(10556, 132035, 7);
   public  static  string LoadCachedString10557() => StringCache[10557] ?? DecodeAndCache(10557, 132042, 7);
   public  static  string LoadCachedString10558() => StringCache[10558] ?? DecodeAndCache(10558, 132049, 15);
   public  static  string LoadCachedString10559() => StringCache[10559] ?? DecodeAndCache(10559, 132064, 7);
   public  static  string LoadCachedString10560() => StringCache[10560] ?? DecodeAndCache(10560, 132071, 8);
   public  static  string LoadCachedString10561() => StringCache[10561] ?? DecodeAndCache(10561, 132079, 7);
   public  static  string LoadCachedString10562() => StringCache[10562] ?? DecodeAndCache(10562, 132086, 8);
   public  static  string LoadCachedString10563() => StringCache[10563] ?? DecodeAndCache(10563, 132094, 7);
   public  static  string LoadCachedString10564() => StringCache[10564] ?? DecodeAndCache(10564, 132101, 4);
   public  static  string LoadCachedString10565() => StringCache[10565] ?? DecodeAndCache(10565, 132105, 7);
   public  static  string LoadCachedString10566() => StringCache[10566] ?? DecodeAndCache(10566, 132112, 7);
   public  static  string LoadCachedString10567() => StringCache[10567] ?? DecodeAndCache(10567, 132119, 7);
   public  static  string LoadCachedString10568() => StringCache[10568] ?? DecodeAndCache(10568, 132126, 7);
   public  static  string LoadCachedString10569() => StringCache[10569] ?? DecodeAndCache(10569, 132133, 7);
   public  static  string LoadCachedString10570() => StringCache[10570] ?? DecodeAndCache(10570, 132140, 7);
   public  static  string LoadCachedString10571() => StringCache[10571] ?? DecodeAndCache(10571, 132147, 7);
   public  static  string LoadCachedString10572() => StringCache[10572] ?? DecodeAndCache(10572, 132154, 7);
   public  static  string LoadCachedString10573() => StringCache[10573] ?? DecodeAndCache(10573, 132161, 7);
   public  static  string LoadCachedString10574() => StringCache[10574] ?? DecodeAndCache(10574, 132168, 10);
   public  static  string LoadCachedString10575() => StringCache[10575] ?? DecodeAndCache(10575, 132178, 7);
   public  static  string LoadCachedString10576() => StringCache[10576] ?? DecodeAndCache(10576, 132185, 13);
   public  static  string LoadCachedString10577() => StringCache[10577] ?? DecodeAndCache(10577, 132198, 7);
   public  static  string LoadCachedString10578() => StringCache[10578] ?? DecodeAndCache(10578, 132205, 15);
   public  static  string LoadCachedString10579() => StringCache[10579] ?? DecodeAndCache(10579, 132220, 7);
   public  static  string LoadCachedString10580() => StringCache[10580] ?? DecodeAndCache(10580, 132227, 15);
   public  static  string LoadCachedString10581() => StringCache[10581] ?? DecodeAndCache(10581, 132242, 7);
   public  static  string LoadCachedString10582() => StringCache[10582] ?? DecodeAndCache(10582, 132249, 10);
   public  static  string LoadCachedString10583() => StringCache[10583] ?? DecodeAndCache(10583, 132259, 7);
   public  static  string LoadCachedString10584() => StringCache[10584] ?? DecodeAndCache(10584, 132266, 18);
   public  static  string LoadCachedString10585() => StringCache[10585] ?? DecodeAndCache(10585, 132284, 7);
   /// <summary>
   /// 132291 + 4 = 132295, the offset of 10587.
   /// </summary>
   public  static  string LoadCachedString10586() => StringCache[10586] ?? DecodeAndCache(10586, 132291, 4);
   public  static  string LoadCachedString10587() => StringCache[10587] ?? DecodeAndCache(10587, 132295, 7);
   public  static  string LoadCachedString10588() => StringCache[10588] ?? DecodeAndCache(10588, 132302, 18);
   public  static  string LoadCachedString10589() => StringCache[10589] ?? DecodeAndCache(10589, 132320, 7);
   public  static  string LoadCachedString10590() => StringCache[10590] ?? DecodeAndCache(10590, 132327, 4);
   public  static  string LoadCachedString10591() => StringCache[10591] ?? DecodeAndCache(10591, 132331, 7);
   public  static  string LoadCachedString10592() => StringCache[10592] ?? DecodeAndCache(10592, 132338, 8);
   public  static  string LoadCachedString10593() => StringCache[10593] ?? DecodeAndCache(10593, 132346, 7);
   public  static  string LoadCachedString10594() => StringCache[10594] ?? DecodeAndCache(10594, 132353, 13);
   public  static  string LoadCachedString10595() => StringCache[10595] ?? DecodeAndCache(10595, 132366, 7);
   public  static  string LoadCachedString10596() => StringCache[10596] ?? DecodeAndCache(10596, 132373, 10);
   public  static  string LoadCachedString10597() => StringCache[10597] ?? DecodeAndCache(10597, 132383, 7);
   public  static  string LoadCachedString10598() => StringCache[10598] ?? DecodeAndCache(10598, 132390, 8);
   public  static  string LoadCachedString10599() => StringCache[10599] ?? DecodeAndCache(10599, 132398, 7);
   public  static  string LoadCachedString10600() => StringCache[10600] ?? DecodeAndCache(10600, 132405, 10);
   public  static  string LoadCachedString10601() => StringCache[10601] ?? DecodeAndCache(10601, 132415, 7);
   public  static  string LoadCachedString10602() => StringCache[10602] ?? DecodeAndCache(10602, 132422, 10);
   public  static  string LoadCachedString10603() => StringCache[10603] ?? DecodeAndCache(10603, 132432, 7);
   public  static  string LoadCachedString10604() => StringCache[10604] ?? DecodeAndCache(10604, 132439, 7);
   public  static  string LoadCachedString10605() => StringCache[10605] ?? DecodeAndCache(10605, 132446, 7);
   public  static  string LoadCachedString10606() => StringCache[10606] ?? DecodeAndCache(10606, 132453, 10);
   public  static  string LoadCachedString10607() => StringCache[10607] ?? DecodeAndCache(10607, 132463, 7);
   public  static  string LoadCachedString10608() => StringCache[10608] ?? DecodeAndCache(10608, 132470, 7);
   public  static  string LoadCachedString10609() => StringCache[10609] ?? DecodeAndCache(10609, 132477, 7);
   public  static  string LoadCachedString10610() => StringCache[10610] ?? DecodeAndCache(10610, 132484, 13);
   public  static  string LoadCachedString10611() => StringCache[10611] ?? DecodeAndCache(10611, 132497, 7);
   /// <summary>
   /// This is the last row shown. It starts at 132504 and takes 4, so the block ends at 132508.
   /// </summary>
   public  static  string LoadCachedString10612() => StringCache[10612] ?? DecodeAndCache(10612, 132504, 4);

}
