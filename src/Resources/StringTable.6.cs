#pragma warning disable

namespace Resources
{
    internal partial class StringTable
    {
        /// <summary>
        /// Entry 6730 starts the run at offset 108389 with length 13, so it covers 108389 up to but
        /// not including 108402. Cache[6730] is read first, and only a null there leads to
        /// DecodeString; any non-null value in the slot is returned as it stands, without touching
        /// the embedded data.
        /// </summary>
        public static string GetString6730() => Cache[6730] ?? DecodeString(6730, 108389, 13);
        /// <summary>
        /// Entries are packed back to back: each offset equals the previous offset plus the
        /// previous length. Here 108389 + 13 = 108402. Changing one length means shifting every
        /// later offset by the same amount, or two entries will overlap or leave a gap.
        /// </summary>
        public static string GetString6731() => Cache[6731] ?? DecodeString(6731, 108402, 7);
        /// <summary>
        /// The number passed to DecodeString first must match both the method name and the Cache
        /// index. If they differ, the getter checks one slot and decodes for another.
        /// </summary>
        public static string GetString6732() => Cache[6732] ?? DecodeString(6732, 108409, 15);
        public static string GetString6733() => Cache[6733] ?? DecodeString(6733, 108424, 7);
        public static string GetString6734() => Cache[6734] ?? DecodeString(6734, 108431, 7);
        public static string GetString6735() => Cache[6735] ?? DecodeString(6735, 108438, 7);
        /// <summary>
        /// A length of 10 takes the next start from 108445 to 108455. Lengths vary from entry to
        /// entry, so an offset cannot be worked out from the entry number alone; it comes only from
        /// the running sum.
        /// </summary>
        public static string GetString6736() => Cache[6736] ?? DecodeString(6736, 108445, 10);
        public static string GetString6737() => Cache[6737] ?? DecodeString(6737, 108455, 7);
        public static string GetString6738() => Cache[6738] ?? DecodeString(6738, 108462, 10);
        public static string GetString6739() => Cache[6739] ?? DecodeString(6739, 108472, 7);
        public static string GetString6740() => Cache[6740] ?? DecodeString(6740, 108479, 7);
        public static string GetString6741() => Cache[6741] ?? DecodeString(6741, 108486, 7);
        /// <summary>
        /// A length of 8: 108493 + 8 = 108501, which is where 6743 begins.
        /// </summary>
        public static string GetString6742() => Cache[6742] ?? DecodeString(6742, 108493, 8);
        public static string GetString6743() => Cache[6743] ?? DecodeString(6743, 108501, 7);
        public static string GetString6744() => Cache[6744] ?? DecodeString(6744, 108508, 7);
        public static string GetString6745() => Cache[6745] ?? DecodeString(6745, 108515, 7);
        public static string GetString6746() => Cache[6746] ?? DecodeString(6746, 108522, 7);
        public static string GetString6747() => Cache[6747] ?? DecodeString(6747, 108529, 7);
        public static string GetString6748() => Cache[6748] ?? DecodeString(6748, 108536, 7);
        public static string GetString6749() => Cache[6749] ?? DecodeString(6749, 108543, 7);
        /// <summary>
        /// 108550 + 8 = 108558, the offset of 6751.
        /// </summary>
        public static string GetString6750() => Cache[6750] ?? DecodeString(6750, 108550, 8);
        public static string GetString6751() => Cache[6751] ?? DecodeString(6751, 108558, 7);
        public static string GetString6752() => Cache[6752] ?? DecodeString(6752, 108565, 10);
        public static string GetString6753() => Cache[6753] ?? DecodeString(6753, 108575, 7);
        public static string GetString6754() => Cache[6754] ?? DecodeString(6754, 108582, 7);
        public static string GetString6755() => Cache[6755] ?? DecodeString(6755, 108589, 7);
        public static string GetString6756() => Cache[6756] ?? DecodeString(6756, 108596, 7);
        public static string GetString6757() => Cache[6757] ?? DecodeString(6757, 108603, 7);
        public static string GetString6758() => Cache[6758] ?? DecodeString(6758, 108610, 10);
        public static string GetString6759() => Cache[6759] ?? DecodeString(6759, 108620, 7);
        public static string GetString6760() => Cache[6760] ?? DecodeString(6760, 108627, 7);
        public static string GetString6761() => Cache[6761] ?? DecodeString(6761, 108634, 10);
        public static string GetString6762() => Cache[6762] ?? DecodeString(6762, 108644, 7);
        public static string GetString6763() => Cache[6763] ?? DecodeString(6763, 108651, 7);
        public static string GetString6764() => Cache[6764] ?? DecodeString(6764, 108658, 7);
        public static string GetString6765() => Cache[6765] ?? DecodeString(6765, 108665, 10);
        public static string GetString6766() => Cache[6766] ?? DecodeString(6766, 108675, 7);
        public static string GetString6767() => Cache[6767] ?? DecodeString(6767, 108682, 7);
        public static string GetString6768() => Cache[6768] ?? DecodeString(6768, 108689, 7);
        public static string GetString6769() => Cache[6769] ?? DecodeString(6769, 108696, 7);
        public static string GetString6770() => Cache[6770] ?? DecodeString(6770, 108703, 7);
        public static string GetString6771() => Cache[6771] ?? DecodeString(6771, 108710, 8);
        public static string GetString6772() => Cache[6772] ?? DecodeString(6772, 108718, 7);
        /// <summary>
        /// 108725 + 19 = 108744. If this length were edited without moving the start of 6774, the
        /// two spans would overlap or leave a gap.
        /// </summary>
        public static string GetString6773() => Cache[6773] ?? DecodeString(6773, 108725, 19);
        public static string GetString6774() => Cache[6774] ?? DecodeString(6774, 108744, 7);
        public static string GetString6775() => Cache[6775] ?? DecodeString(6775, 108751, 13);
        public static string GetString6776() => Cache[6776] ?? DecodeString(6776, 108764, 7);
        public static string GetString6777() => Cache[6777] ?? DecodeString(6777, 108771, 13);
        public static string GetString6778() => Cache[6778] ?? DecodeString(6778, 108784, 7);
        public static string GetString6779() => Cache[6779] ?? DecodeString(6779, 108791, 13);
        public static string GetString6780() => Cache[6780] ?? DecodeString(6780, 108804, 7);
        /// <summary>
        /// 108811 + 21 = 108832. Longer entries like this one move every later start by more than
        /// the common step of 7.
        /// </summary>
        public static string GetString6781() => Cache[6781] ?? DecodeString(6781, 108811, 21);
        public static string GetString6782() => Cache[6782] ?? DecodeString(6782, 108832, 7);
        public static string GetString6783() => Cache[6783] ?? DecodeString(6783, 108839, 7);
        public static string GetString6784() => Cache[6784] ?? DecodeString(6784, 108846, 7);
        public static string GetString6785() => Cache[6785] ?? DecodeString(6785, 108853, 15);
        public static string GetString6786() => Cache[6786] ?? DecodeString(6786, 108868, 7);
        /// <summary>
        /// 108875 + 24 = 108899, the start of 6788.
        /// </summary>
        public static string GetString6787() => Cache[6787] ?? DecodeString(6787, 108875, 24);
        public static string GetString6788() => Cache[6788] ?? DecodeString(6788, 108899, 7);
        public static string GetString6789() => Cache[6789] ?? DecodeString(6789, 108906, 10);
        public static string GetString6790() => Cache[6790] ?? DecodeString(6790, 108916, 7);
        public static string GetString6791() => Cache[6791] ?? DecodeString(6791, 108923, 13);
        public static string GetString6792() => Cache[6792] ?? DecodeString(6792, 108936, 7);
        public static string GetString6793() => Cache[6793] ?? DecodeString(6793, 108943, 7);
        public static string GetString6794() => Cache[6794] ?? DecodeString(6794, 108950, 7);
        public static string GetString6795() => Cache[6795] ?? DecodeString(6795, 108957, 10);
        public static string GetString6796() => Cache[6796] ?? DecodeString(6796, 108967, 7);
        public static string GetString6797() => Cache[6797] ?? DecodeString(6797, 108974, 13);
        public static string GetString6798() => Cache[6798] ?? DecodeString(6798, 108987, 7);
        public static string GetString6799() => Cache[6799] ?? DecodeString(6799, 108994, 10);
        /// <summary>
        /// The offsets carry over into the 109000 range at 6800 with no reset. They form one
        /// running sum, not a count that restarts per block.
        /// </summary>
        public static string GetString6800() => Cache[6800] ?? DecodeString(6800, 109004, 7);
        public static string GetString6801() => Cache[6801] ?? DecodeString(6801, 109011, 13);
        public static string GetString6802() => Cache[6802] ?? DecodeString(6802, 109024, 7);
        public static string GetString6803() => Cache[6803] ?? DecodeString(6803, 109031, 15);
        public static string GetString6804() => Cache[6804] ?? DecodeString(6804, 109046, 7);
        public static string GetString6805() => Cache[6805] ?? DecodeString(6805, 109053, 7);
        public static string GetString6806() => Cache[6806] ?? DecodeString(6806, 109060, 7);
        public static string GetString6807() => Cache[6807] ?? DecodeString(6807, 109067, 13);
        public static string GetString6808() => Cache[6808] ?? DecodeString(6808, 109080, 7);
        public static string GetString6809() => Cache[6809] ?? DecodeString(6809, 109087, 21);
        public static string GetString6810() => Cache[6810] ?? DecodeString(6810, 109108, 7);
        public static string GetString6811() => Cache[6811] ?? DecodeString(6811, 109115, 13);
        public static string GetString6812() => Cache[6812] ?? DecodeString(6812, 109128, 7);
        public static string GetString6813() => Cache[6813] ?? DecodeString(6813, 109135, 8);
        public static string GetString6814() => Cache[6814] ?? DecodeString(6814, 109143, 7);
        public static string GetString6815() => Cache[6815] ?? DecodeString(6815, 109150, 13);
        public static string GetString6816() => Cache[6816] ?? DecodeString(6816, 109163, 7);
        /// <summary>
        /// The shortest length in this run is 4. 109170 + 4 = 109174, so 6818 begins only four
        /// units after this entry.
        /// </summary>
        public static string GetString6817() => Cache[6817] ?? DecodeString(6817, 109170, 4);
        public static string GetString6818() => Cache[6818] ?? DecodeString(6818, 109174, 7);
        /// <summary>
        /// 109181 + 24 = 109205.
        /// </summary>
        public static string GetString6819() => Cache[6819] ?? DecodeString(6819, 109181, 24);
        public static string GetString6820() => Cache[6820] ?? DecodeString(6820, 109205, 7);
        public static string GetString6821() => Cache[6821] ?? DecodeString(6821, 109212, 10);
        public static string GetString6822() => Cache[6822] ?? DecodeString(6822, 109222, 7);
        public static string GetString6823() => Cache[6823] ?? DecodeString(6823, 109229, 7);
        public static string GetString6824() => Cache[6824] ?? DecodeString(6824, 109236, 7);
        public static string GetString6825() => Cache[6825] ?? DecodeString(6825, 109243, 7);
        public static string GetString6826() => Cache[6826] ?? DecodeString(6826, 109250, 7);
        public static string GetString6827() => Cache[6827] ?? DecodeString(6827, 109257, 10);
        public static string GetString6828() => Cache[6828] ?? DecodeString(6828, 109267, 7);
        public static string GetString6829() => Cache[6829] ?? DecodeString(6829, 109274, 13);
        public static string GetString6830() => Cache[6830] ?? DecodeString(6830, 109287, 7);
        /// <summary>
        /// 109294 + 19 = 109313.
        /// </summary>
        public static string GetString6831() => Cache[6831] ?? DecodeString(6831, 109294, 19);
        public static string GetString6832() => Cache[6832] ?? DecodeString(6832, 109313, 7);
        public static string GetString6833() => Cache[6833] ?? DecodeString(6833, 109320, 24);
        public static string GetString6834() => Cache[6834] ?? DecodeString(6834, 109344, 7);
        public static string GetString6835() => Cache[6835] ?? DecodeString(6835, 109351, 21);
        public static string GetString6836() => Cache[6836] ?? DecodeString(6836, 109372, 7);
        public static string GetString6837() => Cache[6837] ?? DecodeString(6837, 109379, 24);
        public static string GetString6838() => Cache[6838] ?? DecodeString(6838, 109403, 7);
        public static string GetString6839() => Cache[6839] ?? DecodeString(6839, 109410, 13);
        public static string GetString6840() => Cache[6840] ?? DecodeString(6840, 109423, 7);
        public static string GetString6841() => Cache[6841] ?? DecodeString(6841, 109430, 10);
        public static string GetString6842() => Cache[6842] ?? DecodeString(6842, 109440, 7);
        /// <summary>
        /// 109447 + 18 = 109465, where 6844 begins.
        /// </summary>
        public static string GetString6843() => Cache[6843] ?? DecodeString(6843, 109447, 18);
        public static string GetString6844() => Cache[6844] ?? DecodeString(6844, 109465, 7);
        public static string GetString6845() => Cache[6845] ?? DecodeString(6845, 109472, 24);
        public static string GetString6846() => Cache[6846] ?? DecodeString(6846, 109496, 7);
        public static string GetString6847() => Cache[6847] ?? DecodeString(6847, 109503, 13);
        public static string GetString6848() => Cache[6848] ?? DecodeString(6848, 109516, 7);
        public static string GetString6849() => Cache[6849] ?? DecodeString(6849, 109523, 15);
        public static string GetString6850() => Cache[6850] ?? DecodeString(6850, 109538, 7);
        public static string GetString6851() => Cache[6851] ?? DecodeString(6851, 109545, 10);
        public static string GetString6852() => Cache[6852] ?? DecodeString(6852, 109555, 7);
        public static string GetString6853() => Cache[6853] ?? DecodeString(6853, 109562, 13);
        public static string GetString6854() => Cache[6854] ?? DecodeString(6854, 109575, 7);
        public static string GetString6855() => Cache[6855] ?? DecodeString(6855, 109582, 7);
        public static string GetString6856() => Cache[6856] ?? DecodeString(6856, 109589, 7);
        public static string GetString6857() => Cache[6857] ?? DecodeString(6857, 109596, 7);
        public static string GetString6858() => Cache[6858] ?? DecodeString(6858, 109603, 7);
        public static string GetString6859() => Cache[6859] ?? DecodeString(6859, 109610, 7);
        public static string GetString6860() => Cache[6860] ?? DecodeString(6860, 109617, 7);
        public static string GetString6861() => Cache[6861] ?? DecodeString(6861, 109624, 7);
        public static string GetString6862() => Cache[6862] ?? DecodeString(6862, 109631, 7);
        public static string GetString6863() => Cache[6863] ?? DecodeString(6863, 109638, 7);
        public static string GetString6864() => Cache[6864] ?? DecodeString(6864, 109645, 7);
        /// <summary>
        /// Nothing here serializes the null check and the decode. Callers that reach an empty slot
        /// at the same time may each call DecodeString for 6865, so the same arguments must give
        /// the same text every time.
        /// </summary>
        public static string GetString6865() => Cache[6865] ?? DecodeString(6865, 109652, 13);
        public static string GetString6866() => Cache[6866] ?? DecodeString(6866, 109665, 7);
        public static string GetString6867() => Cache[6867] ?? DecodeString(6867, 109672, 15);
        public static string GetString6868() => Cache[6868] ?? DecodeString(6868, 109687, 7);
        public static string GetString6869() => Cache[6869] ?? DecodeString(6869, 109694, 13);
        public static string GetString6870() => Cache[6870] ?? DecodeString(6870, 109707, 7);
        public static string GetString6871() => Cache[6871] ?? DecodeString(6871, 109714, 19);
        public static string GetString6872() => Cache[6872] ?? DecodeString(6872, 109733, 7);
        public static string GetString6873() => Cache[6873] ?? DecodeString(6873, 109740, 10);
        public static string GetString6874() => Cache[6874] ?? DecodeString(6874, 109750, 7);
        public static string GetString6875() => Cache[6875] ?? DecodeString(6875, 109757, 7);
        public static string GetString6876() => Cache[6876] ?? DecodeString(6876, 109764, 13);
        public static string GetString6877() => Cache[6877] ?? DecodeString(6877, 109777, 7);
        public static string GetString6878() => Cache[6878] ?? DecodeString(6878, 109784, 8);
        public static string GetString6879() => Cache[6879] ?? DecodeString(6879, 109792, 7);
        public static string GetString6880() => Cache[6880] ?? DecodeString(6880, 109799, 7);
        public static string GetString6881() => Cache[6881] ?? DecodeString(6881, 109806, 7);
        public static string GetString6882() => Cache[6882] ?? DecodeString(6882, 109813, 13);
        public static string GetString6883() => Cache[6883] ?? DecodeString(6883, 109826, 7);
        public static string GetString6884() => Cache[6884] ?? DecodeString(6884, 109833, 15);
        public static string GetString6885() => Cache[6885] ?? DecodeString(6885, 109848, 7);
        public static string GetString6886() => Cache[6886] ?? DecodeString(6886, 109855, 8);
        public static string GetString6887() => Cache[6887] ?? DecodeString(6887, 109863, 7);
        public static string GetString6888() => Cache[6888] ?? DecodeString(6888, 109870, 13);
        public static string GetString6889() => Cache[6889] ?? DecodeString(6889, 109883, 7);
        /// <summary>
        /// The longest length in this run is 27. 109890 + 27 = 109917.
        /// </summary>
        public static string GetString6890() => Cache[6890] ?? DecodeString(6890, 109890, 27);
        public static string GetString6891() => Cache[6891] ?? DecodeString(6891, 109917, 7);
        public static string GetString6892() => Cache[6892] ?? DecodeString(6892, 109924, 24);
        public static string GetString6893() => Cache[6893] ?? DecodeString(6893, 109948, 7);
        public static string GetString6894() => Cache[6894] ?? DecodeString(6894, 109955, 24);
        public static string GetString6895() => Cache[6895] ?? DecodeString(6895, 109979, 7);
        public static string GetString6896() => Cache[6896] ?? DecodeString(6896, 109986, 7);
        public static string GetString6897() => Cache[6897] ?? DecodeString(6897, 109993, 7);
        /// <summary>
        /// This entry starts exactly at 110000, which is 109993 + 7 from 6897. It runs 27 long, so
        /// 6899 starts at 110027.
        /// </summary>
        public static string GetString6898() => Cache[6898] ?? DecodeString(6898, 110000, 27);
        public static string GetString6899() => Cache[6899] ?? DecodeString(6899, 110027, 7);
        public static string GetString6900() => Cache[6900] ?? DecodeString(6900, 110034, 7);
        /// <summary>
        /// 110041 + 18 = 110059.
        /// </summary>
        public static string GetString6901() => Cache[6901] ?? DecodeString(6901, 110041, 18);
        public static string GetString6902() => Cache[6902] ?? DecodeString(6902, 110059, 7);
        public static string GetString6903() => Cache[6903] ?? DecodeString(6903, 110066, 21);
        public static string GetString6904() => Cache[6904] ?? DecodeString(6904, 110087, 7);
        public static string GetString6905() => Cache[6905] ?? DecodeString(6905, 110094, 18);
        public static string GetString6906() => Cache[6906] ?? DecodeString(6906, 110112, 7);
        public static string GetString6907() => Cache[6907] ?? DecodeString(6907, 110119, 15);
        public static string GetString6908() => Cache[6908] ?? DecodeString(6908, 110134, 7);
        public static string GetString6909() => Cache[6909] ?? DecodeString(6909, 110141, 10);
        public static string GetString6910() => Cache[6910] ?? DecodeString(6910, 110151, 7);
        public static string GetString6911() => Cache[6911] ?? DecodeString(6911, 110158, 7);
        public static string GetString6912() => Cache[6912] ?? DecodeString(6912, 110165, 7);
        public static string GetString6913() => Cache[6913] ?? DecodeString(6913, 110172, 10);
        public static string GetString6914() => Cache[6914] ?? DecodeString(6914, 110182, 7);
        public static string GetString6915() => Cache[6915] ?? DecodeString(6915, 110189, 7);
        public static string GetString6916() => Cache[6916] ?? DecodeString(6916, 110196, 7);
        public static string GetString6917() => Cache[6917] ?? DecodeString(6917, 110203, 13);
        public static string GetString6918() => Cache[6918] ?? DecodeString(6918, 110216, 7);
        public static string GetString6919() => Cache[6919] ?? DecodeString(6919, 110223, 13);
        public static string GetString6920() => Cache[6920] ?? DecodeString(6920, 110236, 7);
        public static string GetString6921() => Cache[6921] ?? DecodeString(6921, 110243, 8);
        public static string GetString6922() => Cache[6922] ?? DecodeString(6922, 110251, 7);
        public static string GetString6923() => Cache[6923] ?? DecodeString(6923, 110258, 7);
        public static string GetString6924() => Cache[6924] ?? DecodeString(6924, 110265, 7);
        public static string GetString6925() => Cache[6925] ?? DecodeString(6925, 110272, 8);
        public static string GetString6926() => Cache[6926] ?? DecodeString(6926, 110280, 7);
        public static string GetString6927() => Cache[6927] ?? DecodeString(6927, 110287, 13);
        public static string GetString6928() => Cache[6928] ?? DecodeString(6928, 110300, 7);
        public static string GetString6929() => Cache[6929] ?? DecodeString(6929, 110307, 10);
        public static string GetString6930() => Cache[6930] ?? DecodeString(6930, 110317, 7);
        public static string GetString6931() => Cache[6931] ?? DecodeString(6931, 110324, 10);
        public static string GetString6932() => Cache[6932] ?? DecodeString(6932, 110334, 7);
        /// <summary>
        /// 110341 + 21 = 110362.
        /// </summary>
        public static string GetString6933() => Cache[6933] ?? DecodeString(6933, 110341, 21);
        public static string GetString6934() => Cache[6934] ?? DecodeString(6934, 110362, 7);
        public static string GetString6935() => Cache[6935] ?? DecodeString(6935, 110369, 13);
        public static string GetString6936() => Cache[6936] ?? DecodeString(6936, 110382, 7);
        public static string GetString6937() => Cache[6937] ?? DecodeString(6937, 110389, 7);
        public static string GetString6938() => Cache[6938] ?? DecodeString(6938, 110396, 7);
        public static string GetString6939() => Cache[6939] ?? DecodeString(6939, 110403, 7);
        public static string GetString6940() => Cache[6940] ?? DecodeString(6940, 110410, 7);
        public static string GetString6941() => Cache[6941] ?? DecodeString(6941, 110417, 7);
        public static string GetString6942() => Cache[6942] ?? DecodeString(6942, 110424, 7);
        public static string GetString6943() => Cache[6943] ?? DecodeString(6943, 110431, 8);
        public static string GetString6944() => Cache[6944] ?? DecodeString(6944, 110439, 7);
        public static string GetString6945() => Cache[6945] ?? DecodeString(6945, 110446, 10);
        public static string GetString6946() => Cache[6946] ?? DecodeString(6946, 110456, 7);
        /// <summary>
        /// 110463 + 21 = 110484.
        /// </summary>
        public static string GetString6947() => Cache[6947] ?? DecodeString(6947, 110463, 21);
        public static string GetString6948() => Cache[6948] ?? DecodeString(6948, 110484, 7);
        public static string GetString6949() => Cache[6949] ?? DecodeString(6949, 110491, 18);
        public static string GetString6950() => Cache[6950] ?? DecodeString(6950, 110509, 7);
        public static string GetString6951() => Cache[6951] ?? DecodeString(6951, 110516, 7);
        public static string GetString6952() => Cache[6952] ?? DecodeString(6952, 110523, 7);
        public static string GetString6953() => Cache[6953] ?? DecodeString(6953, 110530, 7);
        public static string GetString6954() => Cache[6954] ?? DecodeString(6954, 110537, 10);
        public static string GetString6955() => Cache[6955] ?? DecodeString(6955, 110547, 7);
        public static string GetString6956() => Cache[6956] ?? DecodeString(6956, 110554, 7);
        public static string GetString6957() => Cache[6957] ?? DecodeString(6957, 110561, 7);
        public static string GetString6958() => Cache[6958] ?? DecodeString(6958, 110568, 7);
        public static string GetString6959() => Cache[6959] ?? DecodeString(6959, 110575, 7);
        public static string GetString6960() => Cache[6960] ?? DecodeString(6960, 110582, 7);
        public static string GetString6961() => Cache[6961] ?? DecodeString(6961, 110589, 10);
        public static string GetString6962() => Cache[6962] ?? DecodeString(6962, 110599, 7);
        /// <summary>
        /// 110606 + 18 = 110624.
        /// </summary>
        public static string GetString6963() => Cache[6963] ?? DecodeString(6963, 110606, 18);
        public static string GetString6964() => Cache[6964] ?? DecodeString(6964, 110624, 7);
        public static string GetString6965() => Cache[6965] ?? DecodeString(6965, 110631, 21);
        public static string GetString6966() => Cache[6966] ?? DecodeString(6966, 110652, 7);
        public static string GetString6967() => Cache[6967] ?? DecodeString(6967, 110659, 10);
        public static string GetString6968() => Cache[6968] ?? DecodeString(6968, 110669, 7);
        public static string GetString6969() => Cache[6969] ?? DecodeString(6969, 110676, 10);
        public static string GetString6970() => Cache[6970] ?? DecodeString(6970, 110686, 7);
        /// <summary>
        /// 110693 + 24 = 110717, where 6972 begins.
        /// </summary>
        public static string GetString6971() => Cache[6971] ?? DecodeString(6971, 110693, 24);
        public static string GetString6972() => Cache[6972] ?? DecodeString(6972, 110717, 7);
        /// <summary>
        /// The second entry here with length 4. 110724 + 4 = 110728, the start of 6974.
        /// </summary>
        public static string GetString6973() => Cache[6973] ?? DecodeString(6973, 110724, 4);
        public static string GetString6974() => Cache[6974] ?? DecodeString(6974, 110728, 7);
        public static string GetString6975() => Cache[6975] ?? DecodeString(6975, 110735, 7);
        public static string GetString6976() => Cache[6976] ?? DecodeString(6976, 110742, 7);
        public static string GetString6977() => Cache[6977] ?? DecodeString(6977, 110749, 13);
        public static string GetString6978() => Cache[6978] ?? DecodeString(6978, 110762, 7);
        public static string GetString6979() => Cache[6979] ?? DecodeString(6979, 110769, 18);
        public static string GetString6980() => Cache[6980] ?? DecodeString(6980, 110787, 7);
        public static string GetString6981() => Cache[6981] ?? DecodeString(6981, 110794, 15);
        public static string GetString6982() => Cache[6982] ?? DecodeString(6982, 110809, 7);
        public static string GetString6983() => Cache[6983] ?? DecodeString(6983, 110816, 10);
        public static string GetString6984() => Cache[6984] ?? DecodeString(6984, 110826, 7);
        public static string GetString6985() => Cache[6985] ?? DecodeString(6985, 110833, 7);
        public static string GetString6986() => Cache[6986] ?? DecodeString(6986, 110840, 7);
        public static string GetString6987() => Cache[6987] ?? DecodeString(6987, 110847, 10);
        public static string GetString6988() => Cache[6988] ?? DecodeString(6988, 110857, 7);
        /// <summary>
        /// 110864 + 21 = 110885.
        /// </summary>
        public static string GetString6989() => Cache[6989] ?? DecodeString(6989, 110864, 21);
        public static string GetString6990() => Cache[6990] ?? DecodeString(6990, 110885, 7);
        public static string GetString6991() => Cache[6991] ?? DecodeString(6991, 110892, 10);
        public static string GetString6992() => Cache[6992] ?? DecodeString(6992, 110902, 7);
        public static string GetString6993() => Cache[6993] ?? DecodeString(6993, 110909, 13);
        public static string GetString6994() => Cache[6994] ?? DecodeString(6994, 110922, 7);
        public static string GetString6995() => Cache[6995] ?? DecodeString(6995, 110929, 13);
        public static string GetString6996() => Cache[6996] ?? DecodeString(6996, 110942, 7);
        public static string GetString6997() => Cache[6997] ?? DecodeString(6997, 110949, 13);
        public static string GetString6998() => Cache[6998] ?? DecodeString(6998, 110962, 7);
        public static string GetString6999() => Cache[6999] ?? DecodeString(6999, 110969, 7);
        public static string GetString7000() => Cache[7000] ?? DecodeString(7000, 110976, 7);
        /// <summary>
        /// The offsets pass into the 111000 range between 7002 at 110998 and 7003 at 111005, still
        /// with no reset.
        /// </summary>
        public static string GetString7001() => Cache[7001] ?? DecodeString(7001, 110983, 15);
        public static string GetString7002() => Cache[7002] ?? DecodeString(7002, 110998, 7);
        public static string GetString7003() => Cache[7003] ?? DecodeString(7003, 111005, 15);
        public static string GetString7004() => Cache[7004] ?? DecodeString(7004, 111020, 7);
        /// <summary>
        /// 111027 + 19 = 111046.
        /// </summary>
        public static string GetString7005() => Cache[7005] ?? DecodeString(7005, 111027, 19);
        public static string GetString7006() => Cache[7006] ?? DecodeString(7006, 111046, 7);
        public static string GetString7007() => Cache[7007] ?? DecodeString(7007, 111053, 13);
        public static string GetString7008() => Cache[7008] ?? DecodeString(7008, 111066, 7);
        public static string GetString7009() => Cache[7009] ?? DecodeString(7009, 111073, 15);
        public static string GetString7010() => Cache[7010] ?? DecodeString(7010, 111088, 7);
        public static string GetString7011() => Cache[7011] ?? DecodeString(7011, 111095, 15);
        public static string GetString7012() => Cache[7012] ?? DecodeString(7012, 111110, 7);
        public static string GetString7013() => Cache[7013] ?? DecodeString(7013, 111117, 7);
        public static string GetString7014() => Cache[7014] ?? DecodeString(7014, 111124, 7);
        public static string GetString7015() => Cache[7015] ?? DecodeString(7015, 111131, 8);
        public static string GetString7016() => Cache[7016] ?? DecodeString(7016, 111139, 7);
        /// <summary>
        /// 111146 + 18 = 111164.
        /// </summary>
        public static string GetString7017() => Cache[7017] ?? DecodeString(7017, 111146, 18);
        public static string GetString7018() => Cache[7018] ?? DecodeString(7018, 111164, 7);
        public static string GetString7019() => Cache[7019] ?? DecodeString(7019, 111171, 7);
        public static string GetString7020() => Cache[7020] ?? DecodeString(7020, 111178, 7);
        public static string GetString7021() => Cache[7021] ?? DecodeString(7021, 111185, 13);
        public static string GetString7022() => Cache[7022] ?? DecodeString(7022, 111198, 7);
        public static string GetString7023() => Cache[7023] ?? DecodeString(7023, 111205, 18);
        public static string GetString7024() => Cache[7024] ?? DecodeString(7024, 111223, 7);
        public static string GetString7025() => Cache[7025] ?? DecodeString(7025, 111230, 10);
        public static string GetString7026() => Cache[7026] ?? DecodeString(7026, 111240, 7);
        public static string GetString7027() => Cache[7027] ?? DecodeString(7027, 111247, 15);
        public static string GetString7028() => Cache[7028] ?? DecodeString(7028, 111262, 7);
        public static string GetString7029() => Cache[7029] ?? DecodeString(7029, 111269, 15);
        public static string GetString7030() => Cache[7030] ?? DecodeString(7030, 111284, 7);
        public static string GetString7031() => Cache[7031] ?? DecodeString(7031, 111291, 7);
        public static string GetString7032() => Cache[7032] ?? DecodeString(7032, 111298, 7);
        /// <summary>
        /// 111305 + 24 = 111329.
        /// </summary>
        public static string GetString7033() => Cache[7033] ?? DecodeString(7033, 111305, 24);
        public static string GetString7034() => Cache[7034] ?? DecodeString(7034, 111329, 7);
        public static string GetString7035() => Cache[7035] ?? DecodeString(7035, 111336, 7);
        public static string GetString7036() => Cache[7036] ?? DecodeString(7036, 111343, 10);
        public static string GetString7037() => Cache[7037] ?? DecodeString(7037, 111353, 7);
        public static string GetString7038() => Cache[7038] ?? DecodeString(7038, 111360, 10);
        public static string GetString7039() => Cache[7039] ?? DecodeString(7039, 111370, 7);
        public static string GetString7040() => Cache[7040] ?? DecodeString(7040, 111377, 13);
        public static string GetString7041() => Cache[7041] ?? DecodeString(7041, 111390, 7);
        public static string GetString7042() => Cache[7042] ?? DecodeString(7042, 111397, 7);
        public static string GetString7043() => Cache[7043] ?? DecodeString(7043, 111404, 7);
        public static string GetString7044() => Cache[7044] ?? DecodeString(7044, 111411, 10);
        public static string GetString7045() => Cache[7045] ?? DecodeString(7045, 111421, 7);
        /// <summary>
        /// 111428 + 18 = 111446.
        /// </summary>
        public static string GetString7046() => Cache[7046] ?? DecodeString(7046, 111428, 18);
        public static string GetString7047() => Cache[7047] ?? DecodeString(7047, 111446, 7);
        public static string GetString7048() => Cache[7048] ?? DecodeString(7048, 111453, 15);
        public static string GetString7049() => Cache[7049] ?? DecodeString(7049, 111468, 7);
        public static string GetString7050() => Cache[7050] ?? DecodeString(7050, 111475, 13);
        public static string GetString7051() => Cache[7051] ?? DecodeString(7051, 111488, 7);
        public static string GetString7052() => Cache[7052] ?? DecodeString(7052, 111495, 10);
        public static string GetString7053() => Cache[7053] ?? DecodeString(7053, 111505, 7);
        public static string GetString7054() => Cache[7054] ?? DecodeString(7054, 111512, 10);
        public static string GetString7055() => Cache[7055] ?? DecodeString(7055, 111522, 7);
        public static string GetString7056() => Cache[7056] ?? DecodeString(7056, 111529, 13);
        public static string GetString7057() => Cache[7057] ?? DecodeString(7057, 111542, 7);
        public static string GetString7058() => Cache[7058] ?? DecodeString(7058, 111549, 13);
        public static string GetString7059() => Cache[7059] ?? DecodeString(7059, 111562, 7);
        public static string GetString7060() => Cache[7060] ?? DecodeString(7060, 111569, 13);
        public static string GetString7061() => Cache[7061] ?? DecodeString(7061, 111582, 7);
        public static string GetString7062() => Cache[7062] ?? DecodeString(7062, 111589, 10);
        public static string GetString7063() => Cache[7063] ?? DecodeString(7063, 111599, 7);
        /// <summary>
        /// 111606 + 18 = 111624.
        /// </summary>
        public static string GetString7064() => Cache[7064] ?? DecodeString(7064, 111606, 18);
        public static string GetString7065() => Cache[7065] ?? DecodeString(7065, 111624, 7);
        public static string GetString7066() => Cache[7066] ?? DecodeString(7066, 111631, 13);
        public static string GetString7067() => Cache[7067] ?? DecodeString(7067, 111644, 7);
        /// <summary>
        /// 111651 + 18 = 111669.
        /// </summary>
        public static string GetString7068() => Cache[7068] ?? DecodeString(7068, 111651, 18);
        public static string GetString7069() => Cache[7069] ?? DecodeString(7069, 111669, 7);
        public static string GetString7070() => Cache[7070] ?? DecodeString(7070, 111676, 13);
        public static string GetString7071() => Cache[7071] ?? DecodeString(7071, 111689, 7);
        public static string GetString7072() => Cache[7072] ?? DecodeString(7072, 111696, 7);
        public static string GetString7073() => Cache[7073] ?? DecodeString(7073, 111703, 7);
        public static string GetString7074() => Cache[7074] ?? DecodeString(7074, 111710, 13);
        public static string GetString7075() => Cache[7075] ?? DecodeString(7075, 111723, 7);
        /// <summary>
        /// 111730 + 24 = 111754.
        /// </summary>
        public static string GetString7076() => Cache[7076] ?? DecodeString(7076, 111730, 24);
        public static string GetString7077() => Cache[7077] ?? DecodeString(7077, 111754, 7);
        public static string GetString7078() => Cache[7078] ?? DecodeString(7078, 111761, 18);
        public static string GetString7079() => Cache[7079] ?? DecodeString(7079, 111779, 7);
        public static string GetString7080() => Cache[7080] ?? DecodeString(7080, 111786, 13);
        public static string GetString7081() => Cache[7081] ?? DecodeString(7081, 111799, 7);
        /// <summary>
        /// Two entries of length 19 sit close together. 111806 + 19 = 111825, and 7084 then runs
        /// from 111832 to 111851.
        /// </summary>
        public static string GetString7082() => Cache[7082] ?? DecodeString(7082, 111806, 19);
        public static string GetString7083() => Cache[7083] ?? DecodeString(7083, 111825, 7);
        public static string GetString7084() => Cache[7084] ?? DecodeString(7084, 111832, 19);
        public static string GetString7085() => Cache[7085] ?? DecodeString(7085, 111851, 7);
        public static string GetString7086() => Cache[7086] ?? DecodeString(7086, 111858, 7);
        public static string GetString7087() => Cache[7087] ?? DecodeString(7087, 111865, 7);
        public static string GetString7088() => Cache[7088] ?? DecodeString(7088, 111872, 7);
        public static string GetString7089() => Cache[7089] ?? DecodeString(7089, 111879, 7);
        public static string GetString7090() => Cache[7090] ?? DecodeString(7090, 111886, 8);
        public static string GetString7091() => Cache[7091] ?? DecodeString(7091, 111894, 7);
        public static string GetString7092() => Cache[7092] ?? DecodeString(7092, 111901, 13);
        public static string GetString7093() => Cache[7093] ?? DecodeString(7093, 111914, 7);
        public static string GetString7094() => Cache[7094] ?? DecodeString(7094, 111921, 7);
        public static string GetString7095() => Cache[7095] ?? DecodeString(7095, 111928, 7);
        /// <summary>
        /// 111935 + 18 = 111953.
        /// </summary>
        public static string GetString7096() => Cache[7096] ?? DecodeString(7096, 111935, 18);
        public static string GetString7097() => Cache[7097] ?? DecodeString(7097, 111953, 7);
        public static string GetString7098() => Cache[7098] ?? DecodeString(7098, 111960, 8);
        public static string GetString7099() => Cache[7099] ?? DecodeString(7099, 111968, 7);
        /// <summary>
        /// 111975 + 18 = 111993. After 7101 (length 7), 7102 starts at 112000.
        /// </summary>
        public static string GetString7100() => Cache[7100] ?? DecodeString(7100, 111975, 18);
        public static string GetString7101() => Cache[7101] ?? DecodeString(7101, 111993, 7);
        /// <summary>
        /// 112000 + 13 = 112013.
        /// </summary>
        public static string GetString7102() => Cache[7102] ?? DecodeString(7102, 112000, 13);
        public static string GetString7103() => Cache[7103] ?? DecodeString(7103, 112013, 7);
        public static string GetString7104() => Cache[7104] ?? DecodeString(7104, 112020, 7);
        public static string GetString7105() => Cache[7105] ?? DecodeString(7105, 112027, 7);
        public static string GetString7106() => Cache[7106] ?? DecodeString(7106, 112034, 7);
        public static string GetString7107() => Cache[7107] ?? DecodeString(7107, 112041, 13);
        public static string GetString7108() => Cache[7108] ?? DecodeString(7108, 112054, 7);
        /// <summary>
        /// 112061 + 13 = 112074.
        /// </summary>
        public static string GetString7109() => Cache[7109] ?? DecodeString(7109, 112061, 13);
        public static string GetString7110() => Cache[7110] ?? DecodeString(7110, 112074, 7);
        /// <summary>
        /// 112081 + 10 = 112091.
        /// </summary>
        public static string GetString7111() => Cache[7111] ?? DecodeString(7111, 112081, 10);
        public static string GetString7112() => Cache[7112] ?? DecodeString(7112, 112091, 7);
        /// <summary>
        /// 112106 + 8 = 112114 would be wrong; 7113 runs 112098 + 8 = 112106, and this entry adds 7
        /// more from 112106.
        /// </summary>
        public static string GetString7113() => Cache[7113] ?? DecodeString(7113, 112098, 8);
        public static string GetString7114() => Cache[7114] ?? DecodeString(7114, 112106, 7);
        /// <summary>
        /// Last entry in this run: 112113 + 7 = 112120. The whole run of 386 entries, from 6730 to
        /// 7115, covers 112120 − 108389 = 3731 units of embedded data, which equals the sum of all
        /// the lengths listed. Any added or resized entry has to keep that total consistent with
        /// the offsets that follow.
        /// </summary>
        public static string GetString7115() => Cache[7115] ?? DecodeString(7115, 112113, 7);
    }
}
