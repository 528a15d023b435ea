namespace App.Resources
{
    internal partial class StringTable
    {
        /// <summary>
        /// Every accessor here has the same shape. It reads the StringCache slot whose index
        /// matches its own number. Only when that slot is null does it call DecodeAndCache with
        /// that number, a start position and a span size. Once the slot holds a non-null text,
        /// later calls return it straight from the cache. The second argument is an absolute
        /// position in the encoded store. The third is a size in the same units, because each start
        /// equals the previous start plus the previous size. For this entry the span runs from
        /// 125348 to 125355.
        /// </summary>
        public static string GetString9833() => StringCache[9833] ?? DecodeAndCache(9833, 125348, 7);
/// <summary>
/// Worked example of the chaining rule: the entry above starts at 125348 with size 7, so this one
/// starts at 125348 + 7 = 125355. Its own size of 10 puts the next start at 125365. The positions
/// are absolute and nothing recomputes them. Changing any size in this run therefore means
/// re-deriving every start that follows it.
/// </summary>
public static string GetString9834() => StringCache[9834] ?? DecodeAndCache(9834, 125355, 10);
/// <summary>
/// The method number, the StringCache index and the first argument are the same number, 9835. The
/// cache read and the decode call are tied together only by this repeated number, so an edit must
/// change all three together.
/// </summary>
public static string GetString9835() => StringCache[9835] ?? DecodeAndCache(9835, 125365, 7);
/// <summary>
/// The ?? operator does no locking. Two threads that both find this slot null can both reach
/// DecodeAndCache for 9836 before either result is visible to the other.
/// </summary>
public static string GetString9836() => StringCache[9836] ?? DecodeAndCache(9836, 125372, 13);
public static string GetString9837() => StringCache[9837] ?? DecodeAndCache(9837, 125385, 7);
public static string GetString9838() => StringCache[9838] ?? DecodeAndCache(9838, 125392, 7);
public static string GetString9839() => StringCache[9839] ?? DecodeAndCache(9839, 125399, 7);
public static string GetString9840() => StringCache[9840] ?? DecodeAndCache(9840, 125406, 7);
public static string GetString9841() => StringCache[9841] ?? DecodeAndCache(9841, 125413, 7);
/// <summary>
/// A size of 4 is the smallest in this run. It still advances the chain by exactly 4, from 125420
/// to 125424, so short entries keep the same arithmetic as long ones.
/// </summary>
public static string GetString9842() => StringCache[9842] ?? DecodeAndCache(9842, 125420, 4);
public static string GetString9843() => StringCache[9843] ?? DecodeAndCache(9843, 125424, 7);
/// <summary>
/// A second size-4 entry: 125431 + 4 = 125435, the start passed by 9845 below.
/// </summary>
public static string GetString9844() => StringCache[9844] ?? DecodeAndCache(9844, 125431, 4);
public static string GetString9845() => StringCache[9845] ?? DecodeAndCache(9845, 125435, 7);
public static string GetString9846() => StringCache[9846] ?? DecodeAndCache(9846, 125442, 7);
public static string GetString9847() => StringCache[9847] ?? DecodeAndCache(9847, 125449, 7);
public static string GetString9848() => StringCache[9848] ?? DecodeAndCache(9848, 125456, 7);
public static string GetString9849() => StringCache[9849] ?? DecodeAndCache(9849, 125463, 7);
public static string GetString9850() => StringCache[9850] ?? DecodeAndCache(9850, 125470, 7);
public static string GetString9851() => StringCache[9851] ?? DecodeAndCache(9851, 125477, 7);
public static string GetString9852() => StringCache[9852] ?? DecodeAndCache(9852, 125484, 7);
public static string GetString9853() => StringCache[9853] ?? DecodeAndCache(9853, 125491, 7);
public static string GetString9854() => StringCache[9854] ?? DecodeAndCache(9854, 125498, 7);
/// <summary>
/// A size of 8 breaks the run of 7s: 125505 + 8 = 125513. The following start depends on this exact
/// value, not on any fixed stride.
/// </summary>
public static string GetString9855() => StringCache[9855] ?? DecodeAndCache(9855, 125505, 8);
public static string GetString9856() => StringCache[9856] ?? DecodeAndCache(9856, 125513, 7);
public static string GetString9857() => StringCache[9857] ?? DecodeAndCache(9857, 125520, 4);
public static string GetString9858() => StringCache[9858] ?? DecodeAndCache(9858, 125524, 7);
/// <summary>
/// A size of 18 moves the next start from 125531 to 125549. If this size changed without updating
/// 9860 and every later start, those accessors would be handed spans that no longer line up with
/// this entry's end.
/// </summary>
public static string GetString9859() => StringCache[9859] ?? DecodeAndCache(9859, 125531, 18);
public static string GetString9860() => StringCache[9860] ?? DecodeAndCache(9860, 125549, 7);
public static string GetString9861() => StringCache[9861] ?? DecodeAndCache(9861, 125556, 7);
public static string GetString9862() => StringCache[9862] ?? DecodeAndCache(9862, 125563, 15);
public static string GetString9863() => StringCache[9863] ?? DecodeAndCache(9863, 125578, 7);
public static string GetString9864() => StringCache[9864] ?? DecodeAndCache(9864, 125585, 10);
public static string GetString9865() => StringCache[9865] ?? DecodeAndCache(9865, 125595, 7);
public static string GetString9866() => StringCache[9866] ?? DecodeAndCache(9866, 125602, 13);
public static string GetString9867() => StringCache[9867] ?? DecodeAndCache(9867, 125615, 7);
public static string GetString9868() => StringCache[9868] ?? DecodeAndCache(9868, 125622, 7);
public static string GetString9869() => StringCache[9869] ?? DecodeAndCache(9869, 125629, 7);
public static string GetString9870() => StringCache[9870] ?? DecodeAndCache(9870, 125636, 13);
public static string GetString9871() => StringCache[9871] ?? DecodeAndCache(9871, 125649, 7);
public static string GetString9872() => StringCache[9872] ?? DecodeAndCache(9872, 125656, 8);
public static string GetString9873() => StringCache[9873] ?? DecodeAndCache(9873, 125664, 7);
/// <summary>
/// Size 24: 125671 + 24 = 125695, which is exactly the start given to 9875 below.
/// </summary>
public static string GetString9874() => StringCache[9874] ?? DecodeAndCache(9874, 125671, 24);
public static string GetString9875() => StringCache[9875] ?? DecodeAndCache(9875, 125695, 7);
public static string GetString9876() => StringCache[9876] ?? DecodeAndCache(9876, 125702, 18);
public static string GetString9877() => StringCache[9877] ?? DecodeAndCache(9877, 125720, 7);
public static string GetString9878() => StringCache[9878] ?? DecodeAndCache(9878, 125727, 7);
public static string GetString9879() => StringCache[9879] ?? DecodeAndCache(9879, 125734, 7);
public static string GetString9880() => StringCache[9880] ?? DecodeAndCache(9880, 125741, 10);
public static string GetString9881() => StringCache[9881] ?? DecodeAndCache(9881, 125751, 7);
public static string GetString9882() => StringCache[9882] ?? DecodeAndCache(9882, 125758, 13);
public static string GetString9883() => StringCache[9883] ?? DecodeAndCache(9883, 125771, 7);
public static string GetString9884() => StringCache[9884] ?? DecodeAndCache(9884, 125778, 15);
public static string GetString9885() => StringCache[9885] ?? DecodeAndCache(9885, 125793, 7);
public static string GetString9886() => StringCache[9886] ?? DecodeAndCache(9886, 125800, 15);
public static string GetString9887() => StringCache[9887] ?? DecodeAndCache(9887, 125815, 7);
public static string GetString9888() => StringCache[9888] ?? DecodeAndCache(9888, 125822, 10);
public static string GetString9889() => StringCache[9889] ?? DecodeAndCache(9889, 125832, 7);
public static string GetString9890() => StringCache[9890] ?? DecodeAndCache(9890, 125839, 10);
public static string GetString9891() => StringCache[9891] ?? DecodeAndCache(9891, 125849, 7);
public static string GetString9892() => StringCache[9892] ?? DecodeAndCache(9892, 125856, 13);
public static string GetString9893() => StringCache[9893] ?? DecodeAndCache(9893, 125869, 7);
public static string GetString9894() => StringCache[9894] ?? DecodeAndCache(9894, 125876, 13);
public static string GetString9895() => StringCache[9895] ?? DecodeAndCache(9895, 125889, 7);
public static string GetString9896() => StringCache[9896] ?? DecodeAndCache(9896, 125896, 10);
public static string GetString9897() => StringCache[9897] ?? DecodeAndCache(9897, 125906, 7);
public static string GetString9898() => StringCache[9898] ?? DecodeAndCache(9898, 125913, 7);
public static string GetString9899() => StringCache[9899] ?? DecodeAndCache(9899, 125920, 7);
public static string GetString9900() => StringCache[9900] ?? DecodeAndCache(9900, 125927, 18);
public static string GetString9901() => StringCache[9901] ?? DecodeAndCache(9901, 125945, 7);
public static string GetString9902() => StringCache[9902] ?? DecodeAndCache(9902, 125952, 13);
public static string GetString9903() => StringCache[9903] ?? DecodeAndCache(9903, 125965, 7);
public static string GetString9904() => StringCache[9904] ?? DecodeAndCache(9904, 125972, 8);
public static string GetString9905() => StringCache[9905] ?? DecodeAndCache(9905, 125980, 7);
public static string GetString9906() => StringCache[9906] ?? DecodeAndCache(9906, 125987, 13);
/// <summary>
/// The positions pass 126000 here (125987 + 13 = 126000). This start is derived exactly like its
/// neighbours.
/// </summary>
public static string GetString9907() => StringCache[9907] ?? DecodeAndCache(9907, 126000, 7);
public static string GetString9908() => StringCache[9908] ?? DecodeAndCache(9908, 126007, 13);
public static string GetString9909() => StringCache[9909] ?? DecodeAndCache(9909, 126020, 7);
public static string GetString9910() => StringCache[9910] ?? DecodeAndCache(9910, 126027, 18);
public static string GetString9911() => StringCache[9911] ?? DecodeAndCache(9911, 126045, 7);
public static string GetString9912() => StringCache[9912] ?? DecodeAndCache(9912, 126052, 15);
public static string GetString9913() => StringCache[9913] ?? DecodeAndCache(9913, 126067, 7);
public static string GetString9914() => StringCache[9914] ?? DecodeAndCache(9914, 126074, 7);
public static string GetString9915() => StringCache[9915] ?? DecodeAndCache(9915, 126081, 7);
public static string GetString9916() => StringCache[9916] ?? DecodeAndCache(9916, 126088, 7);
public static string GetString9917() => StringCache[9917] ?? DecodeAndCache(9917, 126095, 7);
public static string GetString9918() => StringCache[9918] ?? DecodeAndCache(9918, 126102, 13);
public static string GetString9919() => StringCache[9919] ?? DecodeAndCache(9919, 126115, 7);
public static string GetString9920() => StringCache[9920] ?? DecodeAndCache(9920, 126122, 15);
public static string GetString9921() => StringCache[9921] ?? DecodeAndCache(9921, 126137, 7);
public static string GetString9922() => StringCache[9922] ?? DecodeAndCache(9922, 126144, 13);
public static string GetString9923() => StringCache[9923] ?? DecodeAndCache(9923, 126157, 7);
public static string GetString9924() => StringCache[9924] ?? DecodeAndCache(9924, 126164, 10);
public static string GetString9925() => StringCache[9925] ?? DecodeAndCache(9925, 126174, 7);
public static string GetString9926() => StringCache[9926] ?? DecodeAndCache(9926, 126181, 18);
public static string GetString9927() => StringCache[9927] ?? DecodeAndCache(9927, 126199, 7);
public static string GetString9928() => StringCache[9928] ?? DecodeAndCache(9928, 126206, 15);
public static string GetString9929() => StringCache[9929] ?? DecodeAndCache(9929, 126221, 7);
public static string GetString9930() => StringCache[9930] ?? DecodeAndCache(9930, 126228, 7);
public static string GetString9931() => StringCache[9931] ?? DecodeAndCache(9931, 126235, 7);
public static string GetString9932() => StringCache[9932] ?? DecodeAndCache(9932, 126242, 8);
public static string GetString9933() => StringCache[9933] ?? DecodeAndCache(9933, 126250, 7);
public static string GetString9934() => StringCache[9934] ?? DecodeAndCache(9934, 126257, 7);
public static string GetString9935() => StringCache[9935] ?? DecodeAndCache(9935, 126264, 7);
public static string GetString9936() => StringCache[9936] ?? DecodeAndCache(9936, 126271, 13);
public static string GetString9937() => StringCache[9937] ?? DecodeAndCache(9937, 126284, 7);
public static string GetString9938() => StringCache[9938] ?? DecodeAndCache(9938, 126291, 10);
public static string GetString9939() => StringCache[9939] ?? DecodeAndCache(9939, 126301, 7);
public static string GetString9940() => StringCache[9940] ?? DecodeAndCache(9940, 126308, 13);
public static string GetString9941() => StringCache[9941] ?? DecodeAndCache(9941, 126321, 7);
public static string GetString9942() => StringCache[9942] ?? DecodeAndCache(9942, 126328, 7);
public static string GetString9943() => StringCache[9943] ?? DecodeAndCache(9943, 126335, 7);
public static string GetString9944() => StringCache[9944] ?? DecodeAndCache(9944, 126342, 8);
public static string GetString9945() => StringCache[9945] ?? DecodeAndCache(9945, 126350, 7);
public static string GetString9946() => StringCache[9946] ?? DecodeAndCache(9946, 126357, 15);
public static string GetString9947() => StringCache[9947] ?? DecodeAndCache(9947, 126372, 7);
public static string GetString9948() => StringCache[9948] ?? DecodeAndCache(9948, 126379, 15);
public static string GetString9949() => StringCache[9949] ?? DecodeAndCache(9949, 126394, 7);
public static string GetString9950() => StringCache[9950] ?? DecodeAndCache(9950, 126401, 10);
public static string GetString9951() => StringCache[9951] ?? DecodeAndCache(9951, 126411, 7);
public static string GetString9952() => StringCache[9952] ?? DecodeAndCache(9952, 126418, 18);
public static string GetString9953() => StringCache[9953] ?? DecodeAndCache(9953, 126436, 7);
public static string GetString9954() => StringCache[9954] ?? DecodeAndCache(9954, 126443, 24);
public static string GetString9955() => StringCache[9955] ?? DecodeAndCache(9955, 126467, 7);
public static string GetString9956() => StringCache[9956] ?? DecodeAndCache(9956, 126474, 10);
public static string GetString9957() => StringCache[9957] ?? DecodeAndCache(9957, 126484, 7);
public static string GetString9958() => StringCache[9958] ?? DecodeAndCache(9958, 126491, 13);
public static string GetString9959() => StringCache[9959] ?? DecodeAndCache(9959, 126504, 7);
/// <summary>
/// Size 21: 126511 + 21 = 126532, the start of 9961.
/// </summary>
public static string GetString9960() => StringCache[9960] ?? DecodeAndCache(9960, 126511, 21);
public static string GetString9961() => StringCache[9961] ?? DecodeAndCache(9961, 126532, 7);
public static string GetString9962() => StringCache[9962] ?? DecodeAndCache(9962, 126539, 8);
public static string GetString9963() => StringCache[9963] ?? DecodeAndCache(9963, 126547, 7);
/// <summary>
/// The largest size in the run, 27, appears here and again at 9966. Here 126554 + 27 = 126581.
/// There 126588 + 27 = 126615.
/// </summary>
public static string GetString9964() => StringCache[9964] ?? DecodeAndCache(9964, 126554, 27);
public static string GetString9965() => StringCache[9965] ?? DecodeAndCache(9965, 126581, 7);
public static string GetString9966() => StringCache[9966] ?? DecodeAndCache(9966, 126588, 27);
public static string GetString9967() => StringCache[9967] ?? DecodeAndCache(9967, 126615, 7);
public static string GetString9968() => StringCache[9968] ?? DecodeAndCache(9968, 126622, 13);
public static string GetString9969() => StringCache[9969] ?? DecodeAndCache(9969, 126635, 7);
public static string GetString9970() => StringCache[9970] ?? DecodeAndCache(9970, 126642, 10);
public static string GetString9971() => StringCache[9971] ?? DecodeAndCache(9971, 126652, 7);
/// <summary>
/// An odd size of 19 follows a 7. The chain still holds: 126659 + 19 = 126678.
/// </summary>
public static string GetString9972() => StringCache[9972] ?? DecodeAndCache(9972, 126659, 19);
public static string GetString9973() => StringCache[9973] ?? DecodeAndCache(9973, 126678, 7);
public static string GetString9974() => StringCache[9974] ?? DecodeAndCache(9974, 126685, 7);
public static string GetString9975() => StringCache[9975] ?? DecodeAndCache(9975, 126692, 13);
public static string GetString9976() => StringCache[9976] ?? DecodeAndCache(9976, 126705, 7);
public static string GetString9977() => StringCache[9977] ?? DecodeAndCache(9977, 126712, 10);
public static string GetString9978() => StringCache[9978] ?? DecodeAndCache(9978, 126722, 7);
public static string GetString9979() => StringCache[9979] ?? DecodeAndCache(9979, 126729, 21);
public static string GetString9980() => StringCache[9980] ?? DecodeAndCache(9980, 126750, 7);
public static string GetString9981() => StringCache[9981] ?? DecodeAndCache(9981, 126757, 21);
public static string GetString9982() => StringCache[9982] ?? DecodeAndCache(9982, 126778, 7);
public static string GetString9983() => StringCache[9983] ?? DecodeAndCache(9983, 126785, 18);
public static string GetString9984() => StringCache[9984] ?? DecodeAndCache(9984, 126803, 7);
public static string GetString9985() => StringCache[9985] ?? DecodeAndCache(9985, 126810, 21);
public static string GetString9986() => StringCache[9986] ?? DecodeAndCache(9986, 126831, 7);
public static string GetString9987() => StringCache[9987] ?? DecodeAndCache(9987, 126838, 18);
public static string GetString9988() => StringCache[9988] ?? DecodeAndCache(9988, 126856, 7);
public static string GetString9989() => StringCache[9989] ?? DecodeAndCache(9989, 126863, 13);
public static string GetString9990() => StringCache[9990] ?? DecodeAndCache(9990, 126876, 7);
public static string GetString9991() => StringCache[9991] ?? DecodeAndCache(9991, 126883, 21);
public static string GetString9992() => StringCache[9992] ?? DecodeAndCache(9992, 126904, 7);
public static string GetString9993() => StringCache[9993] ?? DecodeAndCache(9993, 126911, 18);
public static string GetString9994() => StringCache[9994] ?? DecodeAndCache(9994, 126929, 7);
public static string GetString9995() => StringCache[9995] ?? DecodeAndCache(9995, 126936, 8);
public static string GetString9996() => StringCache[9996] ?? DecodeAndCache(9996, 126944, 7);
public static string GetString9997() => StringCache[9997] ?? DecodeAndCache(9997, 126951, 19);
public static string GetString9998() => StringCache[9998] ?? DecodeAndCache(9998, 126970, 7);
public static string GetString9999() => StringCache[9999] ?? DecodeAndCache(9999, 126977, 18);
/// <summary>
/// From here the numbers have five digits, but the pattern is unchanged. StringCache must accept
/// every index used in this run, up to 10223, before any decoding can be tried.
/// </summary>
public static string GetString10000() => StringCache[10000] ?? DecodeAndCache(10000, 126995, 7);
public static string GetString10001() => StringCache[10001] ?? DecodeAndCache(10001, 127002, 13);
public static string GetString10002() => StringCache[10002] ?? DecodeAndCache(10002, 127015, 7);
public static string GetString10003() => StringCache[10003] ?? DecodeAndCache(10003, 127022, 10);
public static string GetString10004() => StringCache[10004] ?? DecodeAndCache(10004, 127032, 7);
public static string GetString10005() => StringCache[10005] ?? DecodeAndCache(10005, 127039, 7);
public static string GetString10006() => StringCache[10006] ?? DecodeAndCache(10006, 127046, 7);
public static string GetString10007() => StringCache[10007] ?? DecodeAndCache(10007, 127053, 7);
public static string GetString10008() => StringCache[10008] ?? DecodeAndCache(10008, 127060, 7);
public static string GetString10009() => StringCache[10009] ?? DecodeAndCache(10009, 127067, 7);
/// <summary>
/// Size 15: 127074 + 15 = 127089, the start of 10011.
/// </summary>
public static string GetString10010() => StringCache[10010] ?? DecodeAndCache(10010, 127074, 15);
public static string GetString10011() => StringCache[10011] ?? DecodeAndCache(10011, 127089, 7);
public static string GetString10012() => StringCache[10012] ?? DecodeAndCache(10012, 127096, 7);
public static string GetString10013() => StringCache[10013] ?? DecodeAndCache(10013, 127103, 7);
public static string GetString10014() => StringCache[10014] ?? DecodeAndCache(10014, 127110, 8);
public static string GetString10015() => StringCache[10015] ?? DecodeAndCache(10015, 127118, 7);
public static string GetString10016() => StringCache[10016] ?? DecodeAndCache(10016, 127125, 7);
public static string GetString10017() => StringCache[10017] ?? DecodeAndCache(10017, 127132, 7);
public static string GetString10018() => StringCache[10018] ?? DecodeAndCache(10018, 127139, 7);
public static string GetString10019() => StringCache[10019] ?? DecodeAndCache(10019, 127146, 7);
public static string GetString10020() => StringCache[10020] ?? DecodeAndCache(10020, 127153, 18);
public static string GetString10021() => StringCache[10021] ?? DecodeAndCache(10021, 127171, 7);
public static string GetString10022() => StringCache[10022] ?? DecodeAndCache(10022, 127178, 15);
public static string GetString10023() => StringCache[10023] ?? DecodeAndCache(10023, 127193, 7);
public static string GetString10024() => StringCache[10024] ?? DecodeAndCache(10024, 127200, 8);
public static string GetString10025() => StringCache[10025] ?? DecodeAndCache(10025, 127208, 7);
public static string GetString10026() => StringCache[10026] ?? DecodeAndCache(10026, 127215, 15);
public static string GetString10027() => StringCache[10027] ?? DecodeAndCache(10027, 127230, 7);
public static string GetString10028() => StringCache[10028] ?? DecodeAndCache(10028, 127237, 15);
public static string GetString10029() => StringCache[10029] ?? DecodeAndCache(10029, 127252, 7);
public static string GetString10030() => StringCache[10030] ?? DecodeAndCache(10030, 127259, 15);
public static string GetString10031() => StringCache[10031] ?? DecodeAndCache(10031, 127274, 7);
public static string GetString10032() => StringCache[10032] ?? DecodeAndCache(10032, 127281, 7);
public static string GetString10033() => StringCache[10033] ?? DecodeAndCache(10033, 127288, 13);
public static string GetString10034() => StringCache[10034] ?? DecodeAndCache(10034, 127301, 7);
public static string GetString10035() => StringCache[10035] ?? DecodeAndCache(10035, 127308, 7);
public static string GetString10036() => StringCache[10036] ?? DecodeAndCache(10036, 127315, 7);
public static string GetString10037() => StringCache[10037] ?? DecodeAndCache(10037, 127322, 7);
public static string GetString10038() => StringCache[10038] ?? DecodeAndCache(10038, 127329, 7);
public static string GetString10039() => StringCache[10039] ?? DecodeAndCache(10039, 127336, 15);
public static string GetString10040() => StringCache[10040] ?? DecodeAndCache(10040, 127351, 7);
public static string GetString10041() => StringCache[10041] ?? DecodeAndCache(10041, 127358, 10);
public static string GetString10042() => StringCache[10042] ?? DecodeAndCache(10042, 127368, 7);
public static string GetString10043() => StringCache[10043] ?? DecodeAndCache(10043, 127375, 10);
public static string GetString10044() => StringCache[10044] ?? DecodeAndCache(10044, 127385, 7);
public static string GetString10045() => StringCache[10045] ?? DecodeAndCache(10045, 127392, 15);
public static string GetString10046() => StringCache[10046] ?? DecodeAndCache(10046, 127407, 7);
public static string GetString10047() => StringCache[10047] ?? DecodeAndCache(10047, 127414, 13);
public static string GetString10048() => StringCache[10048] ?? DecodeAndCache(10048, 127427, 7);
/// <summary>
/// Size 18: 127434 + 18 = 127452. Each accessor reads only its own span, so a wrong size here would
/// misplace 10050 and every entry after it, not just this one.
/// </summary>
public static string GetString10049() => StringCache[10049] ?? DecodeAndCache(10049, 127434, 18);
public static string GetString10050() => StringCache[10050] ?? DecodeAndCache(10050, 127452, 7);
public static string GetString10051() => StringCache[10051] ?? DecodeAndCache(10051, 127459, 7);
public static string GetString10052() => StringCache[10052] ?? DecodeAndCache(10052, 127466, 7);
public static string GetString10053() => StringCache[10053] ?? DecodeAndCache(10053, 127473, 13);
public static string GetString10054() => StringCache[10054] ?? DecodeAndCache(10054, 127486, 7);
public static string GetString10055() => StringCache[10055] ?? DecodeAndCache(10055, 127493, 13);
public static string GetString10056() => StringCache[10056] ?? DecodeAndCache(10056, 127506, 7);
public static string GetString10057() => StringCache[10057] ?? DecodeAndCache(10057, 127513, 18);
public static string GetString10058() => StringCache[10058] ?? DecodeAndCache(10058, 127531, 7);
public static string GetString10059() => StringCache[10059] ?? DecodeAndCache(10059, 127538, 13);
public static string GetString10060() => StringCache[10060] ?? DecodeAndCache(10060, 127551, 7);
public static string GetString10061() => StringCache[10061] ?? DecodeAndCache(10061, 127558, 13);
public static string GetString10062() => StringCache[10062] ?? DecodeAndCache(10062, 127571, 7);
/// <summary>
/// Size 19: 127578 + 19 = 127597, the start of 10064.
/// </summary>
public static string GetString10063() => StringCache[10063] ?? DecodeAndCache(10063, 127578, 19);
public static string GetString10064() => StringCache[10064] ?? DecodeAndCache(10064, 127597, 7);
public static string GetString10065() => StringCache[10065] ?? DecodeAndCache(10065, 127604, 10);
public static string GetString10066() => StringCache[10066] ?? DecodeAndCache(10066, 127614, 7);
public static string GetString10067() => StringCache[10067] ?? DecodeAndCache(10067, 127621, 10);
public static string GetString10068() => StringCache[10068] ?? DecodeAndCache(10068, 127631, 7);
public static string GetString10069() => StringCache[10069] ?? DecodeAndCache(10069, 127638, 10);
public static string GetString10070() => StringCache[10070] ?? DecodeAndCache(10070, 127648, 7);
public static string GetString10071() => StringCache[10071] ?? DecodeAndCache(10071, 127655, 13);
public static string GetString10072() => StringCache[10072] ?? DecodeAndCache(10072, 127668, 7);
public static string GetString10073() => StringCache[10073] ?? DecodeAndCache(10073, 127675, 15);
public static string GetString10074() => StringCache[10074] ?? DecodeAndCache(10074, 127690, 7);
public static string GetString10075() => StringCache[10075] ?? DecodeAndCache(10075, 127697, 7);
public static string GetString10076() => StringCache[10076] ?? DecodeAndCache(10076, 127704, 15);
public static string GetString10077() => StringCache[10077] ?? DecodeAndCache(10077, 127719, 7);
public static string GetString10078() => StringCache[10078] ?? DecodeAndCache(10078, 127726, 7);
public static string GetString10079() => StringCache[10079] ?? DecodeAndCache(10079, 127733, 7);
public static string GetString10080() => StringCache[10080] ?? DecodeAndCache(10080, 127740, 7);
public static string GetString10081() => StringCache[10081] ?? DecodeAndCache(10081, 127747, 10);
public static string GetString10082() => StringCache[10082] ?? DecodeAndCache(10082, 127757, 7);
public static string GetString10083() => StringCache[10083] ?? DecodeAndCache(10083, 127764, 13);
public static string GetString10084() => StringCache[10084] ?? DecodeAndCache(10084, 127777, 7);
public static string GetString10085() => StringCache[10085] ?? DecodeAndCache(10085, 127784, 8);
public static string GetString10086() => StringCache[10086] ?? DecodeAndCache(10086, 127792, 7);
public static string GetString10087() => StringCache[10087] ?? DecodeAndCache(10087, 127799, 8);
public static string GetString10088() => StringCache[10088] ?? DecodeAndCache(10088, 127807, 7);
/// <summary>
/// Size 24, the second entry of that size: 127814 + 24 = 127838.
/// </summary>
public static string GetString10089() => StringCache[10089] ?? DecodeAndCache(10089, 127814, 24);
public static string GetString10090() => StringCache[10090] ?? DecodeAndCache(10090, 127838, 7);
public static string GetString10091() => StringCache[10091] ?? DecodeAndCache(10091, 127845, 18);
public static string GetString10092() => StringCache[10092] ?? DecodeAndCache(10092, 127863, 7);
public static string GetString10093() => StringCache[10093] ?? DecodeAndCache(10093, 127870, 18);
public static string GetString10094() => StringCache[10094] ?? DecodeAndCache(10094, 127888, 7);
public static string GetString10095() => StringCache[10095] ?? DecodeAndCache(10095, 127895, 7);
public static string GetString10096() => StringCache[10096] ?? DecodeAndCache(10096, 127902, 13);
public static string GetString10097() => StringCache[10097] ?? DecodeAndCache(10097, 127915, 7);
public static string GetString10098() => StringCache[10098] ?? DecodeAndCache(10098, 127922, 8);
public static string GetString10099() => StringCache[10099] ?? DecodeAndCache(10099, 127930, 7);
public static string GetString10100() => StringCache[10100] ?? DecodeAndCache(10100, 127937, 15);
public static string GetString10101() => StringCache[10101] ?? DecodeAndCache(10101, 127952, 7);
public static string GetString10102() => StringCache[10102] ?? DecodeAndCache(10102, 127959, 18);
public static string GetString10103() => StringCache[10103] ?? DecodeAndCache(10103, 127977, 7);
public static string GetString10104() => StringCache[10104] ?? DecodeAndCache(10104, 127984, 8);
public static string GetString10105() => StringCache[10105] ?? DecodeAndCache(10105, 127992, 7);
/// <summary>
/// Size 18 starting at 127999 ends at 128017, the start passed by 10107.
/// </summary>
public static string GetString10106() => StringCache[10106] ?? DecodeAndCache(10106, 127999, 18);
public static string GetString10107() => StringCache[10107] ?? DecodeAndCache(10107, 128017, 7);
public static string GetString10108() => StringCache[10108] ?? DecodeAndCache(10108, 128024, 7);
public static string GetString10109() => StringCache[10109] ?? DecodeAndCache(10109, 128031, 7);
public static string GetString10110() => StringCache[10110] ?? DecodeAndCache(10110, 128038, 7);
public static string GetString10111() => StringCache[10111] ?? DecodeAndCache(10111, 128045, 7);
public static string GetString10112() => StringCache[10112] ?? DecodeAndCache(10112, 128052, 10);
public static string GetString10113() => StringCache[10113] ?? DecodeAndCache(10113, 128062, 7);
public static string GetString10114() => StringCache[10114] ?? DecodeAndCache(10114, 128069, 10);
public static string GetString10115() => StringCache[10115] ?? DecodeAndCache(10115, 128079, 7);
public static string GetString10116() => StringCache[10116] ?? DecodeAndCache(10116, 128086, 10);
public static string GetString10117() => StringCache[10117] ?? DecodeAndCache(10117, 128096, 7);
public static string GetString10118() => StringCache[10118] ?? DecodeAndCache(10118, 128103, 8);
public static string GetString10119() => StringCache[10119] ?? DecodeAndCache(10119, 128111, 7);
public static string GetString10120() => StringCache[10120] ?? DecodeAndCache(10120, 128118, 18);
public static string GetString10121() => StringCache[10121] ?? DecodeAndCache(10121, 128136, 7);
public static string GetString10122() => StringCache[10122] ?? DecodeAndCache(10122, 128143, 13);
public static string GetString10123() => StringCache[10123] ?? DecodeAndCache(10123, 128156, 7);
public static string GetString10124() => StringCache[10124] ?? DecodeAndCache(10124, 128163, 13);
public static string GetString10125() => StringCache[10125] ?? DecodeAndCache(10125, 128176, 7);
public static string GetString10126() => StringCache[10126] ?? DecodeAndCache(10126, 128183, 7);
public static string GetString10127() => StringCache[10127] ?? DecodeAndCache(10127, 128190, 7);
public static string GetString10128() => StringCache[10128] ?? DecodeAndCache(10128, 128197, 10);
public static string GetString10129() => StringCache[10129] ?? DecodeAndCache(10129, 128207, 7);
public static string GetString10130() => StringCache[10130] ?? DecodeAndCache(10130, 128214, 8);
public static string GetString10131() => StringCache[10131] ?? DecodeAndCache(10131, 128222, 7);
public static string GetString10132() => StringCache[10132] ?? DecodeAndCache(10132, 128229, 8);
public static string GetString10133() => StringCache[10133] ?? DecodeAndCache(10133, 128237, 7);
public static string GetString10134() => StringCache[10134] ?? DecodeAndCache(10134, 128244, 10);
public static string GetString10135() => StringCache[10135] ?? DecodeAndCache(10135, 128254, 7);
public static string GetString10136() => StringCache[10136] ?? DecodeAndCache(10136, 128261, 15);
public static string GetString10137() => StringCache[10137] ?? DecodeAndCache(10137, 128276, 7);
/// <summary>
/// One of the few size-4 entries in the later part: 128283 + 4 = 128287.
/// </summary>
public static string GetString10138() => StringCache[10138] ?? DecodeAndCache(10138, 128283, 4);
public static string GetString10139() => StringCache[10139] ?? DecodeAndCache(10139, 128287, 7);
public static string GetString10140() => StringCache[10140] ?? DecodeAndCache(10140, 128294, 18);
public static string GetString10141() => StringCache[10141] ?? DecodeAndCache(10141, 128312, 7);
public static string GetString10142() => StringCache[10142] ?? DecodeAndCache(10142, 128319, 13);
public static string GetString10143() => StringCache[10143] ?? DecodeAndCache(10143, 128332, 7);
public static string GetString10144() => StringCache[10144] ?? DecodeAndCache(10144, 128339, 13);
public static string GetString10145() => StringCache[10145] ?? DecodeAndCache(10145, 128352, 7);
public static string GetString10146() => StringCache[10146] ?? DecodeAndCache(10146, 128359, 8);
public static string GetString10147() => StringCache[10147] ?? DecodeAndCache(10147, 128367, 7);
public static string GetString10148() => StringCache[10148] ?? DecodeAndCache(10148, 128374, 7);
public static string GetString10149() => StringCache[10149] ?? DecodeAndCache(10149, 128381, 7);
public static string GetString10150() => StringCache[10150] ?? DecodeAndCache(10150, 128388, 10);
public static string GetString10151() => StringCache[10151] ?? DecodeAndCache(10151, 128398, 7);
public static string GetString10152() => StringCache[10152] ?? DecodeAndCache(10152, 128405, 8);
public static string GetString10153() => StringCache[10153] ?? DecodeAndCache(10153, 128413, 7);
public static string GetString10154() => StringCache[10154] ?? DecodeAndCache(10154, 128420, 15);
public static string GetString10155() => StringCache[10155] ?? DecodeAndCache(10155, 128435, 7);
public static string GetString10156() => StringCache[10156] ?? DecodeAndCache(10156, 128442, 7);
public static string GetString10157() => StringCache[10157] ?? DecodeAndCache(10157, 128449, 7);
public static string GetString10158() => StringCache[10158] ?? DecodeAndCache(10158, 128456, 7);
public static string GetString10159() => StringCache[10159] ?? DecodeAndCache(10159, 128463, 7);
public static string GetString10160() => StringCache[10160] ?? DecodeAndCache(10160, 128470, 8);
public static string GetString10161() => StringCache[10161] ?? DecodeAndCache(10161, 128478, 7);
public static string GetString10162() => StringCache[10162] ?? DecodeAndCache(10162, 128485, 7);
public static string GetString10163() => StringCache[10163] ?? DecodeAndCache(10163, 128492, 7);
public static string GetString10164() => StringCache[10164] ?? DecodeAndCache(10164, 128499, 8);
public static string GetString10165() => StringCache[10165] ?? DecodeAndCache(10165, 128507, 7);
public static string GetString10166() => StringCache[10166] ?? DecodeAndCache(10166, 128514, 10);
public static string GetString10167() => StringCache[10167] ?? DecodeAndCache(10167, 128524, 7);
public static string GetString10168() => StringCache[10168] ?? DecodeAndCache(10168, 128531, 7);
public static string GetString10169() => StringCache[10169] ?? DecodeAndCache(10169, 128538, 10);
public static string GetString10170() => StringCache[10170] ?? DecodeAndCache(10170, 128548, 7);
public static string GetString10171() => StringCache[10171] ?? DecodeAndCache(10171, 128555, 7);
public static string GetString10172() => StringCache[10172] ?? DecodeAndCache(10172, 128562, 7);
public static string GetString10173() => StringCache[10173] ?? DecodeAndCache(10173, 128569, 10);
public static string GetString10174() => StringCache[10174] ?? DecodeAndCache(10174, 128579, 7);
public static string GetString10175() => StringCache[10175] ?? DecodeAndCache(10175, 128586, 15);
public static string GetString10176() => StringCache[10176] ?? DecodeAndCache(10176, 128601, 7);
public static string GetString10177() => StringCache[10177] ?? DecodeAndCache(10177, 128608, 13);
public static string GetString10178() => StringCache[10178] ?? DecodeAndCache(10178, 128621, 7);
public static string GetString10179() => StringCache[10179] ?? DecodeAndCache(10179, 128628, 7);
public static string GetString10180() => StringCache[10180] ?? DecodeAndCache(10180, 128635, 7);
public static string GetString10181() => StringCache[10181] ?? DecodeAndCache(10181, 128642, 15);
public static string GetString10182() => StringCache[10182] ?? DecodeAndCache(10182, 128657, 7);
public static string GetString10183() => StringCache[10183] ?? DecodeAndCache(10183, 128664, 10);
public static string GetString10184() => StringCache[10184] ?? DecodeAndCache(10184, 128674, 7);
public static string GetString10185() => StringCache[10185] ?? DecodeAndCache(10185, 128681, 13);
public static string GetString10186() => StringCache[10186] ?? DecodeAndCache(10186, 128694, 7);
public static string GetString10187() => StringCache[10187] ?? DecodeAndCache(10187, 128701, 7);
public static string GetString10188() => StringCache[10188] ?? DecodeAndCache(10188, 128708, 7);
public static string GetString10189() => StringCache[10189] ?? DecodeAndCache(10189, 128715, 7);
public static string GetString10190() => StringCache[10190] ?? DecodeAndCache(10190, 128722, 7);
public static string GetString10191() => StringCache[10191] ?? DecodeAndCache(10191, 128729, 7);
public static string GetString10192() => StringCache[10192] ?? DecodeAndCache(10192, 128736, 7);
public static string GetString10193() => StringCache[10193] ?? DecodeAndCache(10193, 128743, 10);
public static string GetString10194() => StringCache[10194] ?? DecodeAndCache(10194, 128753, 7);
public static string GetString10195() => StringCache[10195] ?? DecodeAndCache(10195, 128760, 7);
public static string GetString10196() => StringCache[10196] ?? DecodeAndCache(10196, 128767, 7);
public static string GetString10197() => StringCache[10197] ?? DecodeAndCache(10197, 128774, 15);
public static string GetString10198() => StringCache[10198] ?? DecodeAndCache(10198, 128789, 7);
public static string GetString10199() => StringCache[10199] ?? DecodeAndCache(10199, 128796, 13);
public static string GetString10200() => StringCache[10200] ?? DecodeAndCache(10200, 128809, 7);
public static string GetString10201() => StringCache[10201] ?? DecodeAndCache(10201, 128816, 7);
public static string GetString10202() => StringCache[10202] ?? DecodeAndCache(10202, 128823, 7);
public static string GetString10203() => StringCache[10203] ?? DecodeAndCache(10203, 128830, 15);
public static string GetString10204() => StringCache[10204] ?? DecodeAndCache(10204, 128845, 7);
/// <summary>
/// Another size-4 entry: 128852 + 4 = 128856, the start of 10206.
/// </summary>
public static string GetString10205() => StringCache[10205] ?? DecodeAndCache(10205, 128852, 4);
public static string GetString10206() => StringCache[10206] ?? DecodeAndCache(10206, 128856, 7);
public static string GetString10207() => StringCache[10207] ?? DecodeAndCache(10207, 128863, 7);
public static string GetString10208() => StringCache[10208] ?? DecodeAndCache(10208, 128870, 7);
public static string GetString10209() => StringCache[10209] ?? DecodeAndCache(10209, 128877, 10);
public static string GetString10210() => StringCache[10210] ?? DecodeAndCache(10210, 128887, 7);
public static string GetString10211() => StringCache[10211] ?? DecodeAndCache(10211, 128894, 13);
public static string GetString10212() => StringCache[10212] ?? DecodeAndCache(10212, 128907, 7);
public static string GetString10213() => StringCache[10213] ?? DecodeAndCache(10213, 128914, 15);
public static string GetString10214() => StringCache[10214] ?? DecodeAndCache(10214, 128929, 7);
public static string GetString10215() => StringCache[10215] ?? DecodeAndCache(10215, 128936, 8);
public static string GetString10216() => StringCache[10216] ?? DecodeAndCache(10216, 128944, 7);
public static string GetString10217() => StringCache[10217] ?? DecodeAndCache(10217, 128951, 18);
public static string GetString10218() => StringCache[10218] ?? DecodeAndCache(10218, 128969, 7);
public static string GetString10219() => StringCache[10219] ?? DecodeAndCache(10219, 128976, 15);
public static string GetString10220() => StringCache[10220] ?? DecodeAndCache(10220, 128991, 7);
public static string GetString10221() => StringCache[10221] ?? DecodeAndCache(10221, 128998, 15);
public static string GetString10222() => StringCache[10222] ?? DecodeAndCache(10222, 129013, 7);
/// <summary>
/// The last entry spans 129020 to 129028, so the encoded store must reach at least position 129028
/// for this accessor to decode. An entry appended after it would start at 129028. Across the whole
/// run, the 391 accessors from 9833 to 10223 cover 129028 − 125348 = 3680 units with no gaps or
/// overlaps.
/// </summary>
public static string GetString10223() => StringCache[10223] ?? DecodeAndCache(10223, 129020, 8);
    }
}
