namespace Resources
{
	internal partial class StringTable
	{
		/// <summary>
		/// Every accessor in this table has one shape. It reads slot n of Cache and calls
		/// DecodeString(n, start, length) only when that slot is null, because ?? tests for null
		/// and nothing else. These accessors only read Cache and never write it. Whether a later
		/// call skips the decode therefore depends on DecodeString filling the slot. Nothing here
		/// takes a lock, so two callers that both find a slot null will both run the decode.
		/// </summary>
		public static string CachedString422() => Cache[422] ?? DecodeString(422, 7095, 44);
		/// <summary>
		/// The start and length pairs cover one unbroken range, so each start equals the previous
		/// start plus the previous length. Entry 422 covers 7095 through 7138 (7095 + 44 = 7139),
		/// which is where this entry begins. Its length of 5 then puts entry 424 at 7144.
		/// Inserting, removing or resizing any entry shifts the start of every entry after it.
		/// </summary>
		public static string CachedString423() => Cache[423] ?? DecodeString(423, 7139, 5);
		public static string CachedString424() => Cache[424] ?? DecodeString(424, 7144, 25);
		/// <summary>
		/// A length of 1 is used as well, and the next start moves by exactly one, from 7169 to
		/// 7170.
		/// </summary>
		public static string CachedString425() => Cache[425] ?? DecodeString(425, 7169, 1);
		public static string CachedString426() => Cache[426] ?? DecodeString(426, 7170, 17);
		public static string CachedString427() => Cache[427] ?? DecodeString(427, 7187, 110);
		public static string CachedString428() => Cache[428] ?? DecodeString(428, 7297, 23);
		public static string CachedString429() => Cache[429] ?? DecodeString(429, 7320, 47);
		public static string CachedString430() => Cache[430] ?? DecodeString(430, 7367, 36);
		public static string CachedString431() => Cache[431] ?? DecodeString(431, 7403, 3);
		public static string CachedString432() => Cache[432] ?? DecodeString(432, 7406, 10);
		public static string CachedString433() => Cache[433] ?? DecodeString(433, 7416, 5);
		public static string CachedString434() => Cache[434] ?? DecodeString(434, 7421, 12);
		public static string CachedString435() => Cache[435] ?? DecodeString(435, 7433, 2);
		public static string CachedString436() => Cache[436] ?? DecodeString(436, 7435, 8);
		public static string CachedString437() => Cache[437] ?? DecodeString(437, 7443, 30);
		public static string CachedString438() => Cache[438] ?? DecodeString(438, 7473, 36);
		public static string CachedString439() => Cache[439] ?? DecodeString(439, 7509, 5);
		public static string CachedString440() => Cache[440] ?? DecodeString(440, 7514, 30);
		public static string CachedString441() => Cache[441] ?? DecodeString(441, 7544, 37);
		public static string CachedString442() => Cache[442] ?? DecodeString(442, 7581, 2);
		public static string CachedString443() => Cache[443] ?? DecodeString(443, 7583, 33);
		public static string CachedString444() => Cache[444] ?? DecodeString(444, 7616, 102);
		public static string CachedString445() => Cache[445] ?? DecodeString(445, 7718, 22);
		public static string CachedString446() => Cache[446] ?? DecodeString(446, 7740, 3);
		public static string CachedString447() => Cache[447] ?? DecodeString(447, 7743, 4);
		public static string CachedString448() => Cache[448] ?? DecodeString(448, 7747, 1);
		public static string CachedString449() => Cache[449] ?? DecodeString(449, 7748, 3);
		public static string CachedString450() => Cache[450] ?? DecodeString(450, 7751, 59);
		public static string CachedString451() => Cache[451] ?? DecodeString(451, 7810, 36);
		public static string CachedString452() => Cache[452] ?? DecodeString(452, 7846, 37);
		public static string CachedString453() => Cache[453] ?? DecodeString(453, 7883, 32);
		public static string CachedString454() => Cache[454] ?? DecodeString(454, 7915, 11);
		public static string CachedString455() => Cache[455] ?? DecodeString(455, 7926, 22);
		public static string CachedString456() => Cache[456] ?? DecodeString(456, 7948, 4);
		public static string CachedString457() => Cache[457] ?? DecodeString(457, 7952, 2);
		public static string CachedString458() => Cache[458] ?? DecodeString(458, 7954, 2);
		public static string CachedString459() => Cache[459] ?? DecodeString(459, 7956, 5);
		public static string CachedString460() => Cache[460] ?? DecodeString(460, 7961, 4);
		public static string CachedString461() => Cache[461] ?? DecodeString(461, 7965, 3);
		public static string CachedString462() => Cache[462] ?? DecodeString(462, 7968, 2);
		public static string CachedString463() => Cache[463] ?? DecodeString(463, 7970, 22);
		public static string CachedString464() => Cache[464] ?? DecodeString(464, 7992, 1);
		public static string CachedString465() => Cache[465] ?? DecodeString(465, 7993, 37);
		public static string CachedString466() => Cache[466] ?? DecodeString(466, 8030, 4);
		public static string CachedString467() => Cache[467] ?? DecodeString(467, 8034, 2);
		public static string CachedString468() => Cache[468] ?? DecodeString(468, 8036, 4);
		public static string CachedString469() => Cache[469] ?? DecodeString(469, 8040, 4);
		public static string CachedString470() => Cache[470] ?? DecodeString(470, 8044, 24);
		public static string CachedString471() => Cache[471] ?? DecodeString(471, 8068, 4);
		public static string CachedString472() => Cache[472] ?? DecodeString(472, 8072, 2);
		public static string CachedString473() => Cache[473] ?? DecodeString(473, 8074, 63);
		/// <summary>
		/// Entries 474 and 475 are among the longest, at 232 and 245. Together they cover 8137
		/// through 8613, so entry 476 starts at 8614 (8137 + 232 + 245).
		/// </summary>
		public static string CachedString474() => Cache[474] ?? DecodeString(474, 8137, 232);
		public static string CachedString475() => Cache[475] ?? DecodeString(475, 8369, 245);
		public static string CachedString476() => Cache[476] ?? DecodeString(476, 8614, 9);
		public static string CachedString477() => Cache[477] ?? DecodeString(477, 8623, 9);
		public static string CachedString478() => Cache[478] ?? DecodeString(478, 8632, 8);
		public static string CachedString479() => Cache[479] ?? DecodeString(479, 8640, 2);
		public static string CachedString480() => Cache[480] ?? DecodeString(480, 8642, 2);
		public static string CachedString481() => Cache[481] ?? DecodeString(481, 8644, 64);
		public static string CachedString482() => Cache[482] ?? DecodeString(482, 8708, 2);
		public static string CachedString483() => Cache[483] ?? DecodeString(483, 8710, 2);
		public static string CachedString484() => Cache[484] ?? DecodeString(484, 8712, 179);
		public static string CachedString485() => Cache[485] ?? DecodeString(485, 8891, 14);
		/// <summary>
		/// This entry's length of 242 carries the next start from 8905 to 9147.
		/// </summary>
		public static string CachedString486() => Cache[486] ?? DecodeString(486, 8905, 242);
		public static string CachedString487() => Cache[487] ?? DecodeString(487, 9147, 10);
		public static string CachedString488() => Cache[488] ?? DecodeString(488, 9157, 28);
		public static string CachedString489() => Cache[489] ?? DecodeString(489, 9185, 14);
		public static string CachedString490() => Cache[490] ?? DecodeString(490, 9199, 23);
		public static string CachedString491() => Cache[491] ?? DecodeString(491, 9222, 11);
		public static string CachedString492() => Cache[492] ?? DecodeString(492, 9233, 22);
		public static string CachedString493() => Cache[493] ?? DecodeString(493, 9255, 9);
		public static string CachedString494() => Cache[494] ?? DecodeString(494, 9264, 12);
		public static string CachedString495() => Cache[495] ?? DecodeString(495, 9276, 19);
		public static string CachedString496() => Cache[496] ?? DecodeString(496, 9295, 18);
		public static string CachedString497() => Cache[497] ?? DecodeString(497, 9313, 8);
		public static string CachedString498() => Cache[498] ?? DecodeString(498, 9321, 7);
		public static string CachedString499() => Cache[499] ?? DecodeString(499, 9328, 8);
		public static string CachedString500() => Cache[500] ?? DecodeString(500, 9336, 8);
		public static string CachedString501() => Cache[501] ?? DecodeString(501, 9344, 7);
		public static string CachedString502() => Cache[502] ?? DecodeString(502, 9351, 7);
		public static string CachedString503() => Cache[503] ?? DecodeString(503, 9358, 14);
		public static string CachedString504() => Cache[504] ?? DecodeString(504, 9372, 13);
		public static string CachedString505() => Cache[505] ?? DecodeString(505, 9385, 23);
		public static string CachedString506() => Cache[506] ?? DecodeString(506, 9408, 27);
		public static string CachedString507() => Cache[507] ?? DecodeString(507, 9435, 19);
		public static string CachedString508() => Cache[508] ?? DecodeString(508, 9454, 26);
		public static string CachedString509() => Cache[509] ?? DecodeString(509, 9480, 17);
		public static string CachedString510() => Cache[510] ?? DecodeString(510, 9497, 15);
		public static string CachedString511() => Cache[511] ?? DecodeString(511, 9512, 24);
		public static string CachedString512() => Cache[512] ?? DecodeString(512, 9536, 12);
		public static string CachedString513() => Cache[513] ?? DecodeString(513, 9548, 23);
		public static string CachedString514() => Cache[514] ?? DecodeString(514, 9571, 8);
		public static string CachedString515() => Cache[515] ?? DecodeString(515, 9579, 36);
		public static string CachedString516() => Cache[516] ?? DecodeString(516, 9615, 18);
		public static string CachedString517() => Cache[517] ?? DecodeString(517, 9633, 16);
		public static string CachedString518() => Cache[518] ?? DecodeString(518, 9649, 10);
		public static string CachedString519() => Cache[519] ?? DecodeString(519, 9659, 8);
		public static string CachedString520() => Cache[520] ?? DecodeString(520, 9667, 8);
		public static string CachedString521() => Cache[521] ?? DecodeString(521, 9675, 28);
		public static string CachedString522() => Cache[522] ?? DecodeString(522, 9703, 20);
		public static string CachedString523() => Cache[523] ?? DecodeString(523, 9723, 16);
		public static string CachedString524() => Cache[524] ?? DecodeString(524, 9739, 8);
		public static string CachedString525() => Cache[525] ?? DecodeString(525, 9747, 7);
		public static string CachedString526() => Cache[526] ?? DecodeString(526, 9754, 6);
		public static string CachedString527() => Cache[527] ?? DecodeString(527, 9760, 17);
		public static string CachedString528() => Cache[528] ?? DecodeString(528, 9777, 34);
		public static string CachedString529() => Cache[529] ?? DecodeString(529, 9811, 8);
		public static string CachedString530() => Cache[530] ?? DecodeString(530, 9819, 4);
		public static string CachedString531() => Cache[531] ?? DecodeString(531, 9823, 8);
		public static string CachedString532() => Cache[532] ?? DecodeString(532, 9831, 8);
		public static string CachedString533() => Cache[533] ?? DecodeString(533, 9839, 19);
		public static string CachedString534() => Cache[534] ?? DecodeString(534, 9858, 17);
		public static string CachedString535() => Cache[535] ?? DecodeString(535, 9875, 17);
		public static string CachedString536() => Cache[536] ?? DecodeString(536, 9892, 18);
		public static string CachedString537() => Cache[537] ?? DecodeString(537, 9910, 20);
		public static string CachedString538() => Cache[538] ?? DecodeString(538, 9930, 8);
		public static string CachedString539() => Cache[539] ?? DecodeString(539, 9938, 22);
		public static string CachedString540() => Cache[540] ?? DecodeString(540, 9960, 36);
		public static string CachedString541() => Cache[541] ?? DecodeString(541, 9996, 22);
		public static string CachedString542() => Cache[542] ?? DecodeString(542, 10018, 25);
		public static string CachedString543() => Cache[543] ?? DecodeString(543, 10043, 14);
		public static string CachedString544() => Cache[544] ?? DecodeString(544, 10057, 23);
		public static string CachedString545() => Cache[545] ?? DecodeString(545, 10080, 8);
		public static string CachedString546() => Cache[546] ?? DecodeString(546, 10088, 4);
		public static string CachedString547() => Cache[547] ?? DecodeString(547, 10092, 15);
		public static string CachedString548() => Cache[548] ?? DecodeString(548, 10107, 30);
		public static string CachedString549() => Cache[549] ?? DecodeString(549, 10137, 22);
		public static string CachedString550() => Cache[550] ?? DecodeString(550, 10159, 16);
		public static string CachedString551() => Cache[551] ?? DecodeString(551, 10175, 8);
		public static string CachedString552() => Cache[552] ?? DecodeString(552, 10183, 12);
		public static string CachedString553() => Cache[553] ?? DecodeString(553, 10195, 15);
		public static string CachedString554() => Cache[554] ?? DecodeString(554, 10210, 23);
		public static string CachedString555() => Cache[555] ?? DecodeString(555, 10233, 22);
		public static string CachedString556() => Cache[556] ?? DecodeString(556, 10255, 18);
		public static string CachedString557() => Cache[557] ?? DecodeString(557, 10273, 11);
		public static string CachedString558() => Cache[558] ?? DecodeString(558, 10284, 50);
		public static string CachedString559() => Cache[559] ?? DecodeString(559, 10334, 32);
		public static string CachedString560() => Cache[560] ?? DecodeString(560, 10366, 13);
		public static string CachedString561() => Cache[561] ?? DecodeString(561, 10379, 24);
		public static string CachedString562() => Cache[562] ?? DecodeString(562, 10403, 3);
		public static string CachedString563() => Cache[563] ?? DecodeString(563, 10406, 7);
		public static string CachedString564() => Cache[564] ?? DecodeString(564, 10413, 8);
		public static string CachedString565() => Cache[565] ?? DecodeString(565, 10421, 5);
		public static string CachedString566() => Cache[566] ?? DecodeString(566, 10426, 10);
		public static string CachedString567() => Cache[567] ?? DecodeString(567, 10436, 28);
		public static string CachedString568() => Cache[568] ?? DecodeString(568, 10464, 30);
		public static string CachedString569() => Cache[569] ?? DecodeString(569, 10494, 46);
		public static string CachedString570() => Cache[570] ?? DecodeString(570, 10540, 10);
		public static string CachedString571() => Cache[571] ?? DecodeString(571, 10550, 7);
		public static string CachedString572() => Cache[572] ?? DecodeString(572, 10557, 5);
		public static string CachedString573() => Cache[573] ?? DecodeString(573, 10562, 16);
		public static string CachedString574() => Cache[574] ?? DecodeString(574, 10578, 5);
		public static string CachedString575() => Cache[575] ?? DecodeString(575, 10583, 32);
		public static string CachedString576() => Cache[576] ?? DecodeString(576, 10615, 20);
		public static string CachedString577() => Cache[577] ?? DecodeString(577, 10635, 11);
		public static string CachedString578() => Cache[578] ?? DecodeString(578, 10646, 3);
		public static string CachedString579() => Cache[579] ?? DecodeString(579, 10649, 8);
		public static string CachedString580() => Cache[580] ?? DecodeString(580, 10657, 7);
		public static string CachedString581() => Cache[581] ?? DecodeString(581, 10664, 2);
		public static string CachedString582() => Cache[582] ?? DecodeString(582, 10666, 2);
		public static string CachedString583() => Cache[583] ?? DecodeString(583, 10668, 6);
		public static string CachedString584() => Cache[584] ?? DecodeString(584, 10674, 2);
		public static string CachedString585() => Cache[585] ?? DecodeString(585, 10676, 6);
		public static string CachedString586() => Cache[586] ?? DecodeString(586, 10682, 6);
		public static string CachedString587() => Cache[587] ?? DecodeString(587, 10688, 8);
		public static string CachedString588() => Cache[588] ?? DecodeString(588, 10696, 18);
		public static string CachedString589() => Cache[589] ?? DecodeString(589, 10714, 7);
		public static string CachedString590() => Cache[590] ?? DecodeString(590, 10721, 6);
		public static string CachedString591() => Cache[591] ?? DecodeString(591, 10727, 5);
		public static string CachedString592() => Cache[592] ?? DecodeString(592, 10732, 10);
		public static string CachedString593() => Cache[593] ?? DecodeString(593, 10742, 12);
		public static string CachedString594() => Cache[594] ?? DecodeString(594, 10754, 14);
		public static string CachedString595() => Cache[595] ?? DecodeString(595, 10768, 5);
		public static string CachedString596() => Cache[596] ?? DecodeString(596, 10773, 11);
		public static string CachedString597() => Cache[597] ?? DecodeString(597, 10784, 5);
		public static string CachedString598() => Cache[598] ?? DecodeString(598, 10789, 15);
		public static string CachedString599() => Cache[599] ?? DecodeString(599, 10804, 17);
		public static string CachedString600() => Cache[600] ?? DecodeString(600, 10821, 14);
		public static string CachedString601() => Cache[601] ?? DecodeString(601, 10835, 14);
		public static string CachedString602() => Cache[602] ?? DecodeString(602, 10849, 12);
		public static string CachedString603() => Cache[603] ?? DecodeString(603, 10861, 17);
		public static string CachedString604() => Cache[604] ?? DecodeString(604, 10878, 12);
		public static string CachedString605() => Cache[605] ?? DecodeString(605, 10890, 11);
		public static string CachedString606() => Cache[606] ?? DecodeString(606, 10901, 14);
		public static string CachedString607() => Cache[607] ?? DecodeString(607, 10915, 14);
		public static string CachedString608() => Cache[608] ?? DecodeString(608, 10929, 8);
		public static string CachedString609() => Cache[609] ?? DecodeString(609, 10937, 9);
		public static string CachedString610() => Cache[610] ?? DecodeString(610, 10946, 20);
		public static string CachedString611() => Cache[611] ?? DecodeString(611, 10966, 12);
		public static string CachedString612() => Cache[612] ?? DecodeString(612, 10978, 12);
		public static string CachedString613() => Cache[613] ?? DecodeString(613, 10990, 17);
		public static string CachedString614() => Cache[614] ?? DecodeString(614, 11007, 20);
		public static string CachedString615() => Cache[615] ?? DecodeString(615, 11027, 13);
		public static string CachedString616() => Cache[616] ?? DecodeString(616, 11040, 24);
		public static string CachedString617() => Cache[617] ?? DecodeString(617, 11064, 2);
		public static string CachedString618() => Cache[618] ?? DecodeString(618, 11066, 19);
		public static string CachedString619() => Cache[619] ?? DecodeString(619, 11085, 2);
		public static string CachedString620() => Cache[620] ?? DecodeString(620, 11087, 21);
		public static string CachedString621() => Cache[621] ?? DecodeString(621, 11108, 2);
		public static string CachedString622() => Cache[622] ?? DecodeString(622, 11110, 29);
		public static string CachedString623() => Cache[623] ?? DecodeString(623, 11139, 27);
		public static string CachedString624() => Cache[624] ?? DecodeString(624, 11166, 9);
		public static string CachedString625() => Cache[625] ?? DecodeString(625, 11175, 4);
		public static string CachedString626() => Cache[626] ?? DecodeString(626, 11179, 18);
		public static string CachedString627() => Cache[627] ?? DecodeString(627, 11197, 16);
		public static string CachedString628() => Cache[628] ?? DecodeString(628, 11213, 17);
		public static string CachedString629() => Cache[629] ?? DecodeString(629, 11230, 24);
		public static string CachedString630() => Cache[630] ?? DecodeString(630, 11254, 23);
		public static string CachedString631() => Cache[631] ?? DecodeString(631, 11277, 21);
		public static string CachedString632() => Cache[632] ?? DecodeString(632, 11298, 8);
		/// <summary>
		/// Entries 633, 634 and 635 each have length 2, so their starts step 11306, 11308, 11310,
		/// and entry 636 begins at 11312.
		/// </summary>
		public static string CachedString633() => Cache[633] ?? DecodeString(633, 11306, 2);
		public static string CachedString634() => Cache[634] ?? DecodeString(634, 11308, 2);
		public static string CachedString635() => Cache[635] ?? DecodeString(635, 11310, 2);
		public static string CachedString636() => Cache[636] ?? DecodeString(636, 11312, 6);
		public static string CachedString637() => Cache[637] ?? DecodeString(637, 11318, 7);
		public static string CachedString638() => Cache[638] ?? DecodeString(638, 11325, 16);
		public static string CachedString639() => Cache[639] ?? DecodeString(639, 11341, 5);
		public static string CachedString640() => Cache[640] ?? DecodeString(640, 11346, 36);
		public static string CachedString641() => Cache[641] ?? DecodeString(641, 11382, 4);
		public static string CachedString642() => Cache[642] ?? DecodeString(642, 11386, 8);
		public static string CachedString643() => Cache[643] ?? DecodeString(643, 11394, 28);
		public static string CachedString644() => Cache[644] ?? DecodeString(644, 11422, 46);
		public static string CachedString645() => Cache[645] ?? DecodeString(645, 11468, 19);
		public static string CachedString646() => Cache[646] ?? DecodeString(646, 11487, 10);
		public static string CachedString647() => Cache[647] ?? DecodeString(647, 11497, 8);
		public static string CachedString648() => Cache[648] ?? DecodeString(648, 11505, 11);
		public static string CachedString649() => Cache[649] ?? DecodeString(649, 11516, 6);
		public static string CachedString650() => Cache[650] ?? DecodeString(650, 11522, 10);
		public static string CachedString651() => Cache[651] ?? DecodeString(651, 11532, 6);
		public static string CachedString652() => Cache[652] ?? DecodeString(652, 11538, 7);
		public static string CachedString653() => Cache[653] ?? DecodeString(653, 11545, 2);
		public static string CachedString654() => Cache[654] ?? DecodeString(654, 11547, 2);
		public static string CachedString655() => Cache[655] ?? DecodeString(655, 11549, 13);
		public static string CachedString656() => Cache[656] ?? DecodeString(656, 11562, 2);
		public static string CachedString657() => Cache[657] ?? DecodeString(657, 11564, 11);
		public static string CachedString658() => Cache[658] ?? DecodeString(658, 11575, 2);
		public static string CachedString659() => Cache[659] ?? DecodeString(659, 11577, 1);
		public static string CachedString660() => Cache[660] ?? DecodeString(660, 11578, 8);
		public static string CachedString661() => Cache[661] ?? DecodeString(661, 11586, 5);
		public static string CachedString662() => Cache[662] ?? DecodeString(662, 11591, 24);
		public static string CachedString663() => Cache[663] ?? DecodeString(663, 11615, 1);
		public static string CachedString664() => Cache[664] ?? DecodeString(664, 11616, 2);
		public static string CachedString665() => Cache[665] ?? DecodeString(665, 11618, 4);
		/// <summary>
		/// This entry's length of 137 takes the next start from 11622 to 11759, where the long run
		/// of short entries begins.
		/// </summary>
		public static string CachedString666() => Cache[666] ?? DecodeString(666, 11622, 137);
		/// <summary>
		/// Entries 667 to 670 have length 4 and start at 11759, 11763, 11767 and 11771.
		/// </summary>
		public static string CachedString667() => Cache[667] ?? DecodeString(667, 11759, 4);
		public static string CachedString668() => Cache[668] ?? DecodeString(668, 11763, 4);
		public static string CachedString669() => Cache[669] ?? DecodeString(669, 11767, 4);
		public static string CachedString670() => Cache[670] ?? DecodeString(670, 11771, 4);
		/// <summary>
		/// Entries 671 to 673 take one position each (11775, 11776 and 11777), so entry 674 starts
		/// at 11778 rather than at 11775 + 4.
		/// </summary>
		public static string CachedString671() => Cache[671] ?? DecodeString(671, 11775, 1);
		public static string CachedString672() => Cache[672] ?? DecodeString(672, 11776, 1);
		public static string CachedString673() => Cache[673] ?? DecodeString(673, 11777, 1);
		/// <summary>
		/// From here through entry 811, every entry has length 4. So entry k starts at 11778 + 4 ×
		/// (k − 674); for 811 that gives 11778 + 4 × 137 = 12326. Changing any length inside this
		/// run breaks the formula for every entry after the change.
		/// </summary>
		public static string CachedString674() => Cache[674] ?? DecodeString(674, 11778, 4);
		public static string CachedString675() => Cache[675] ?? DecodeString(675, 11782, 4);
		public static string CachedString676() => Cache[676] ?? DecodeString(676, 11786, 4);
		public static string CachedString677() => Cache[677] ?? DecodeString(677, 11790, 4);
		public static string CachedString678() => Cache[678] ?? DecodeString(678, 11794, 4);
		public static string CachedString679() => Cache[679] ?? DecodeString(679, 11798, 4);
		public static string CachedString680() => Cache[680] ?? DecodeString(680, 11802, 4);
		public static string CachedString681() => Cache[681] ?? DecodeString(681, 11806, 4);
		public static string CachedString682() => Cache[682] ?? DecodeString(682, 11810, 4);
		public static string CachedString683() => Cache[683] ?? DecodeString(683, 11814, 4);
		public static string CachedString684() => Cache[684] ?? DecodeString(684, 11818, 4);
		public static string CachedString685() => Cache[685] ?? DecodeString(685, 11822, 4);
		public static string CachedString686() => Cache[686] ?? DecodeString(686, 11826, 4);
		public static string CachedString687() => Cache[687] ?? DecodeString(687, 11830, 4);
		public static string CachedString688() => Cache[688] ?? DecodeString(688, 11834, 4);
		public static string CachedString689() => Cache[689] ?? DecodeString(689, 11838, 4);
		public static string CachedString690() => Cache[690] ?? DecodeString(690, 11842, 4);
		public static string CachedString691() => Cache[691] ?? DecodeString(691, 11846, 4);
		public static string CachedString692() => Cache[692] ?? DecodeString(692, 11850, 4);
		public static string CachedString693() => Cache[693] ?? DecodeString(693, 11854, 4);
		public static string CachedString694() => Cache[694] ?? DecodeString(694, 11858, 4);
		public static string CachedString695() => Cache[695] ?? DecodeString(695, 11862, 4);
		public static string CachedString696() => Cache[696] ?? DecodeString(696, 11866, 4);
		public static string CachedString697() => Cache[697] ?? DecodeString(697, 11870, 4);
		public static string CachedString698() => Cache[698] ?? DecodeString(698, 11874, 4);
		public static string CachedString699() => Cache[699] ?? DecodeString(699, 11878, 4);
		public static string CachedString700() => Cache[700] ?? DecodeString(700, 11882, 4);
		public static string CachedString701() => Cache[701] ?? DecodeString(701, 11886, 4);
		public static string CachedString702() => Cache[702] ?? DecodeString(702, 11890, 4);
		public static string CachedString703() => Cache[703] ?? DecodeString(703, 11894, 4);
		public static string CachedString704() => Cache[704] ?? DecodeString(704, 11898, 4);
		public static string CachedString705() => Cache[705] ?? DecodeString(705, 11902, 4);
		public static string CachedString706() => Cache[706] ?? DecodeString(706, 11906, 4);
		public static string CachedString707() => Cache[707] ?? DecodeString(707, 11910, 4);
		public static string CachedString708() => Cache[708] ?? DecodeString(708, 11914, 4);
		public static string CachedString709() => Cache[709] ?? DecodeString(709, 11918, 4);
		public static string CachedString710() => Cache[710] ?? DecodeString(710, 11922, 4);
		public static string CachedString711() => Cache[711] ?? DecodeString(711, 11926, 4);
		public static string CachedString712() => Cache[712] ?? DecodeString(712, 11930, 4);
		public static string CachedString713() => Cache[713] ?? DecodeString(713, 11934, 4);
		public static string CachedString714() => Cache[714] ?? DecodeString(714, 11938, 4);
		public static string CachedString715() => Cache[715] ?? DecodeString(715, 11942, 4);
		public static string CachedString716() => Cache[716] ?? DecodeString(716, 11946, 4);
		public static string CachedString717() => Cache[717] ?? DecodeString(717, 11950, 4);
		public static string CachedString718() => Cache[718] ?? DecodeString(718, 11954, 4);
		public static string CachedString719() => Cache[719] ?? DecodeString(719, 11958, 4);
		public static string CachedString720() => Cache[720] ?? DecodeString(720, 11962, 4);
		public static string CachedString721() => Cache[721] ?? DecodeString(721, 11966, 4);
		public static string CachedString722() => Cache[722] ?? DecodeString(722, 11970, 4);
		public static string CachedString723() => Cache[723] ?? DecodeString(723, 11974, 4);
		public static string CachedString724() => Cache[724] ?? DecodeString(724, 11978, 4);
		public static string CachedString725() => Cache[725] ?? DecodeString(725, 11982, 4);
		public static string CachedString726() => Cache[726] ?? DecodeString(726, 11986, 4);
		public static string CachedString727() => Cache[727] ?? DecodeString(727, 11990, 4);
		public static string CachedString728() => Cache[728] ?? DecodeString(728, 11994, 4);
		public static string CachedString729() => Cache[729] ?? DecodeString(729, 11998, 4);
		public static string CachedString730() => Cache[730] ?? DecodeString(730, 12002, 4);
		public static string CachedString731() => Cache[731] ?? DecodeString(731, 12006, 4);
		public static string CachedString732() => Cache[732] ?? DecodeString(732, 12010, 4);
		public static string CachedString733() => Cache[733] ?? DecodeString(733, 12014, 4);
		public static string CachedString734() => Cache[734] ?? DecodeString(734, 12018, 4);
		public static string CachedString735() => Cache[735] ?? DecodeString(735, 12022, 4);
		public static string CachedString736() => Cache[736] ?? DecodeString(736, 12026, 4);
		public static string CachedString737() => Cache[737] ?? DecodeString(737, 12030, 4);
		public static string CachedString738() => Cache[738] ?? DecodeString(738, 12034, 4);
		public static string CachedString739() => Cache[739] ?? DecodeString(739, 12038, 4);
		public static string CachedString740() => Cache[740] ?? DecodeString(740, 12042, 4);
		public static string CachedString741() => Cache[741] ?? DecodeString(741, 12046, 4);
		public static string CachedString742() => Cache[742] ?? DecodeString(742, 12050, 4);
		public static string CachedString743() => Cache[743] ?? DecodeString(743, 12054, 4);
		public static string CachedString744() => Cache[744] ?? DecodeString(744, 12058, 4);
		public static string CachedString745() => Cache[745] ?? DecodeString(745, 12062, 4);
		public static string CachedString746() => Cache[746] ?? DecodeString(746, 12066, 4);
		public static string CachedString747() => Cache[747] ?? DecodeString(747, 12070, 4);
		public static string CachedString748() => Cache[748] ?? DecodeString(748, 12074, 4);
		public static string CachedString749() => Cache[749] ?? DecodeString(749, 12078, 4);
		public static string CachedString750() => Cache[750] ?? DecodeString(750, 12082, 4);
		public static string CachedString751() => Cache[751] ?? DecodeString(751, 12086, 4);
		public static string CachedString752() => Cache[752] ?? DecodeString(752, 12090, 4);
		public static string CachedString753() => Cache[753] ?? DecodeString(753, 12094, 4);
		public static string CachedString754() => Cache[754] ?? DecodeString(754, 12098, 4);
		public static string CachedString755() => Cache[755] ?? DecodeString(755, 12102, 4);
		public static string CachedString756() => Cache[756] ?? DecodeString(756, 12106, 4);
		public static string CachedString757() => Cache[757] ?? DecodeString(757, 12110, 4);
		public static string CachedString758() => Cache[758] ?? DecodeString(758, 12114, 4);
		public static string CachedString759() => Cache[759] ?? DecodeString(759, 12118, 4);
		public static string CachedString760() => Cache[760] ?? DecodeString(760, 12122, 4);
		public static string CachedString761() => Cache[761] ?? DecodeString(761, 12126, 4);
		public static string CachedString762() => Cache[762] ?? DecodeString(762, 12130, 4);
		public static string CachedString763() => Cache[763] ?? DecodeString(763, 12134, 4);
		public static string CachedString764() => Cache[764] ?? DecodeString(764, 12138, 4);
		public static string CachedString765() => Cache[765] ?? DecodeString(765, 12142, 4);
		public static string CachedString766() => Cache[766] ?? DecodeString(766, 12146, 4);
		public static string CachedString767() => Cache[767] ?? DecodeString(767, 12150, 4);
		public static string CachedString768() => Cache[768] ?? DecodeString(768, 12154, 4);
		public static string CachedString769() => Cache[769] ?? DecodeString(769, 12158, 4);
		public static string CachedString770() => Cache[770] ?? DecodeString(770, 12162, 4);
		public static string CachedString771() => Cache[771] ?? DecodeString(771, 12166, 4);
		public static string CachedString772() => Cache[772] ?? DecodeString(772, 12170, 4);
		public static string CachedString773() => Cache[773] ?? DecodeString(773, 12174, 4);
		public static string CachedString774() => Cache[774] ?? DecodeString(774, 12178, 4);
		public static string CachedString775() => Cache[775] ?? DecodeString(775, 12182, 4);
		public static string CachedString776() => Cache[776] ?? DecodeString(776, 12186, 4);
		public static string CachedString777() => Cache[777] ?? DecodeString(777, 12190, 4);
		public static string CachedString778() => Cache[778] ?? DecodeString(778, 12194, 4);
		public static string CachedString779() => Cache[779] ?? DecodeString(779, 12198, 4);
		public static string CachedString780() => Cache[780] ?? DecodeString(780, 12202, 4);
		public static string CachedString781() => Cache[781] ?? DecodeString(781, 12206, 4);
		public static string CachedString782() => Cache[782] ?? DecodeString(782, 12210, 4);
		public static string CachedString783() => Cache[783] ?? DecodeString(783, 12214, 4);
		public static string CachedString784() => Cache[784] ?? DecodeString(784, 12218, 4);
		public static string CachedString785() => Cache[785] ?? DecodeString(785, 12222, 4);
		public static string CachedString786() => Cache[786] ?? DecodeString(786, 12226, 4);
		public static string CachedString787() => Cache[787] ?? DecodeString(787, 12230, 4);
		public static string CachedString788() => Cache[788] ?? DecodeString(788, 12234, 4);
		public static string CachedString789() => Cache[789] ?? DecodeString(789, 12238, 4);
		public static string CachedString790() => Cache[790] ?? DecodeString(790, 12242, 4);
		public static string CachedString791() => Cache[791] ?? DecodeString(791, 12246, 4);
		public static string CachedString792() => Cache[792] ?? DecodeString(792, 12250, 4);
		public static string CachedString793() => Cache[793] ?? DecodeString(793, 12254, 4);
		public static string CachedString794() => Cache[794] ?? DecodeString(794, 12258, 4);
		public static string CachedString795() => Cache[795] ?? DecodeString(795, 12262, 4);
		public static string CachedString796() => Cache[796] ?? DecodeString(796, 12266, 4);
		public static string CachedString797() => Cache[797] ?? DecodeString(797, 12270, 4);
		public static string CachedString798() => Cache[798] ?? DecodeString(798, 12274, 4);
		public static string CachedString799() => Cache[799] ?? DecodeString(799, 12278, 4);
		public static string CachedString800() => Cache[800] ?? DecodeString(800, 12282, 4);
		public static string CachedString801() => Cache[801] ?? DecodeString(801, 12286, 4);
		public static string CachedString802() => Cache[802] ?? DecodeString(802, 12290, 4);
		public static string CachedString803() => Cache[803] ?? DecodeString(803, 12294, 4);
		public static string CachedString804() => Cache[804] ?? DecodeString(804, 12298, 4);
		public static string CachedString805() => Cache[805] ?? DecodeString(805, 12302, 4);
		public static string CachedString806() => Cache[806] ?? DecodeString(806, 12306, 4);
		public static string CachedString807() => Cache[807] ?? DecodeString(807, 12310, 4);
		public static string CachedString808() => Cache[808] ?? DecodeString(808, 12314, 4);
		public static string CachedString809() => Cache[809] ?? DecodeString(809, 12318, 4);
		public static string CachedString810() => Cache[810] ?? DecodeString(810, 12322, 4);
		public static string CachedString811() => Cache[811] ?? DecodeString(811, 12326, 4);
		/// <summary>
		/// A length of 3 ends the run of 4s, so entry 813 starts at 12333 and not 12334. From here
		/// on every start sits one lower than the stride of 4 would predict.
		/// </summary>
		public static string CachedString812() => Cache[812] ?? DecodeString(812, 12330, 3);
		public static string CachedString813() => Cache[813] ?? DecodeString(813, 12333, 4);
		public static string CachedString814() => Cache[814] ?? DecodeString(814, 12337, 4);
		public static string CachedString815() => Cache[815] ?? DecodeString(815, 12341, 4);
		public static string CachedString816() => Cache[816] ?? DecodeString(816, 12345, 4);
		public static string CachedString817() => Cache[817] ?? DecodeString(817, 12349, 4);
		/// <summary>
		/// Entries 818 to 820 have length 5 and start at 12353, 12358 and 12363. Entry 821 follows
		/// at 12368 and takes a single position.
		/// </summary>
		public static string CachedString818() => Cache[818] ?? DecodeString(818, 12353, 5);
		public static string CachedString819() => Cache[819] ?? DecodeString(819, 12358, 5);
		public static string CachedString820() => Cache[820] ?? DecodeString(820, 12363, 5);
		public static string CachedString821() => Cache[821] ?? DecodeString(821, 12368, 1);
		public static string CachedString822() => Cache[822] ?? DecodeString(822, 12369, 6);
		public static string CachedString823() => Cache[823] ?? DecodeString(823, 12375, 3);
		public static string CachedString824() => Cache[824] ?? DecodeString(824, 12378, 2);
		public static string CachedString825() => Cache[825] ?? DecodeString(825, 12380, 4);
		public static string CachedString826() => Cache[826] ?? DecodeString(826, 12384, 3);
		/// <summary>
		/// This entry's length of 43 carries the next start from 12387 to 12430.
		/// </summary>
		public static string CachedString827() => Cache[827] ?? DecodeString(827, 12387, 43);
		public static string CachedString828() => Cache[828] ?? DecodeString(828, 12430, 20);
		public static string CachedString829() => Cache[829] ?? DecodeString(829, 12450, 11);
		public static string CachedString830() => Cache[830] ?? DecodeString(830, 12461, 2);
		public static string CachedString831() => Cache[831] ?? DecodeString(831, 12463, 9);
		public static string CachedString832() => Cache[832] ?? DecodeString(832, 12472, 25);
		public static string CachedString833() => Cache[833] ?? DecodeString(833, 12497, 23);
		public static string CachedString834() => Cache[834] ?? DecodeString(834, 12520, 5);
		public static string CachedString835() => Cache[835] ?? DecodeString(835, 12525, 24);
		public static string CachedString836() => Cache[836] ?? DecodeString(836, 12549, 16);
		public static string CachedString837() => Cache[837] ?? DecodeString(837, 12565, 13);
		public static string CachedString838() => Cache[838] ?? DecodeString(838, 12578, 8);
		public static string CachedString839() => Cache[839] ?? DecodeString(839, 12586, 6);
		public static string CachedString840() => Cache[840] ?? DecodeString(840, 12592, 4);
		public static string CachedString841() => Cache[841] ?? DecodeString(841, 12596, 10);
		public static string CachedString842() => Cache[842] ?? DecodeString(842, 12606, 17);
		/// <summary>
		/// This is the last entry in this part. It covers 12623 through 12636, so an entry added
		/// after it would start at 12637. The lengths from entry 422 through 843 add up to 5542,
		/// which equals 12637 − 7095. Any edit that changes that sum also moves the start of
		/// whatever comes next.
		/// </summary>
		public static string CachedString843() => Cache[843] ?? DecodeString(843, 12623, 14);
	}
}
