namespace App.Resources
{
    internal partial class StringTable
    {
        /// <summary>
        /// Each LookupString method reads one StringCache slot and, only if that slot is null,
        /// calls DecodeAndCache. The slot number in the method name, the index read and the first
        /// argument are the same number in every method here, from 6732 through 7117, so 386
        /// entries in all.
        /// </summary>
        public static string LookupString6732() {
            // The ?? operator evaluates DecodeAndCache only when slot 6732 holds null. Any
            // non-null value already in the slot is returned as is, with no second call. This
            // entry starts at 95365 and, with a count of 19, ends just before 95384.
            return StringTable.StringCache[6732] ?? DecodeAndCache(6732, 95365, 19);
        }

        /// <summary>
        /// Start values form a chain: each start is the previous start plus the previous count.
        /// Here 95365 + 19 = 95384, so this range begins exactly where the one for 6732 ends,
        /// leaving no gap and no overlap.
        /// </summary>
        public static string LookupString6733() {
            return StringTable.StringCache[6733] ?? DecodeAndCache(6733, 95384, 7);
        }

        /// <summary>
        /// 95384 + 7 = 95391. If one entry's count changes, every later start value in this file
        /// has to move by the same difference. Otherwise neighbouring ranges overlap or leave a
        /// gap.
        /// </summary>
        public static string LookupString6734() {
            return StringTable.StringCache[6734] ?? DecodeAndCache(6734, 95391, 19);
        }

        /// <summary>
        /// 95391 + 19 = 95410. Both 19-count entries so far, 6732 and 6734, are directly followed
        /// by an entry whose start is their start plus 19.
        /// </summary>
        public static string LookupString6735() {
            return StringTable.StringCache[6735] ?? DecodeAndCache(6735, 95410, 7);
        }

        public static string LookupString6736() {
            return StringTable.StringCache[6736] ?? DecodeAndCache(6736, 95417, 7);
        }

        public static string LookupString6737() {
            return StringTable.StringCache[6737] ?? DecodeAndCache(6737, 95424, 7);
        }

        public static string LookupString6738() {
            return StringTable.StringCache[6738] ?? DecodeAndCache(6738, 95431, 7);
        }

        public static string LookupString6739() {
            return StringTable.StringCache[6739] ?? DecodeAndCache(6739, 95438, 7);
        }

        /// <summary>
        /// 95438 + 7 = 95445. This is the first count of 8 here, so the start used by 6741 is 95445
        /// + 8 = 95453.
        /// </summary>
        public static string LookupString6740() {
            return StringTable.StringCache[6740] ?? DecodeAndCache(6740, 95445, 8);
        }

        public static string LookupString6741() {
            return StringTable.StringCache[6741] ?? DecodeAndCache(6741, 95453, 7);
        }

        /// <summary>
        /// 95453 + 7 = 95460. A count of 13 places the next start at 95473, which is what 6743
        /// passes.
        /// </summary>
        public static string LookupString6742() {
            return StringTable.StringCache[6742] ?? DecodeAndCache(6742, 95460, 13);
        }

        public static string LookupString6743() {
            return StringTable.StringCache[6743] ?? DecodeAndCache(6743, 95473, 7);
        }

        public static string LookupString6744() {
            return StringTable.StringCache[6744] ?? DecodeAndCache(6744, 95480, 7);
        }

        public static string LookupString6745() {
            return StringTable.StringCache[6745] ?? DecodeAndCache(6745, 95487, 7);
        }

        /// <summary>
        /// 95487 + 7 = 95494. A count of 18 places the next start at 95512, the value 6747 passes.
        /// </summary>
        public static string LookupString6746() {
            return StringTable.StringCache[6746] ?? DecodeAndCache(6746, 95494, 18);
        }

        public static string LookupString6747() {
            return StringTable.StringCache[6747] ?? DecodeAndCache(6747, 95512, 7);
        }

        /// <summary>
        /// 95512 + 7 = 95519. The count of 8 gives 95527 for 6749.
        /// </summary>
        public static string LookupString6748() {
            return StringTable.StringCache[6748] ?? DecodeAndCache(6748, 95519, 8);
        }

        public static string LookupString6749() {
            return StringTable.StringCache[6749] ?? DecodeAndCache(6749, 95527, 7);
        }

        /// <summary>
        /// 95527 + 7 = 95534. The count of 18 gives 95552 for 6751.
        /// </summary>
        public static string LookupString6750() {
            return StringTable.StringCache[6750] ?? DecodeAndCache(6750, 95534, 18);
        }

        public static string LookupString6751() {
            return StringTable.StringCache[6751] ?? DecodeAndCache(6751, 95552, 7);
        }

        /// <summary>
        /// 95552 + 7 = 95559. The count of 13 gives 95572 for 6753.
        /// </summary>
        public static string LookupString6752() {
            return StringTable.StringCache[6752] ?? DecodeAndCache(6752, 95559, 13);
        }

        public static string LookupString6753() {
            return StringTable.StringCache[6753] ?? DecodeAndCache(6753, 95572, 7);
        }

        public static string LookupString6754() {
            return StringTable.StringCache[6754] ?? DecodeAndCache(6754, 95579, 7);
        }

        public static string LookupString6755() {
            return StringTable.StringCache[6755] ?? DecodeAndCache(6755, 95586, 7);
        }

        public static string LookupString6756() {
            return StringTable.StringCache[6756] ?? DecodeAndCache(6756, 95593, 7);
        }

        /// <summary>
        /// 95593 + 7 = 95600. The count of 13 gives 95613 for 6758.
        /// </summary>
        public static string LookupString6757() {
            return StringTable.StringCache[6757] ?? DecodeAndCache(6757, 95600, 13);
        }

        public static string LookupString6758() {
            return StringTable.StringCache[6758] ?? DecodeAndCache(6758, 95613, 7);
        }

        public static string LookupString6759() {
            return StringTable.StringCache[6759] ?? DecodeAndCache(6759, 95620, 13);
        }

        public static string LookupString6760() {
            return StringTable.StringCache[6760] ?? DecodeAndCache(6760, 95633, 7);
        }

        /// <summary>
        /// 95633 + 7 = 95640. This is the first count of 10 here, and 95640 + 10 = 95650 is the
        /// start 6762 uses.
        /// </summary>
        public static string LookupString6761() {
            return StringTable.StringCache[6761] ?? DecodeAndCache(6761, 95640, 10);
        }

        public static string LookupString6762() {
            return StringTable.StringCache[6762] ?? DecodeAndCache(6762, 95650, 7);
        }

        /// <summary>
        /// 95650 + 7 = 95657. The count of 8 gives 95665 for 6764.
        /// </summary>
        public static string LookupString6763() {
            return StringTable.StringCache[6763] ?? DecodeAndCache(6763, 95657, 8);
        }

        public static string LookupString6764() {
            return StringTable.StringCache[6764] ?? DecodeAndCache(6764, 95665, 7);
        }

        public static string LookupString6765() {
            return StringTable.StringCache[6765] ?? DecodeAndCache(6765, 95672, 7);
        }

        public static string LookupString6766() {
            return StringTable.StringCache[6766] ?? DecodeAndCache(6766, 95679, 7);
        }

        public static string LookupString6767() {
            return StringTable.StringCache[6767] ?? DecodeAndCache(6767, 95686, 7);
        }

        public static string LookupString6768() {
            return StringTable.StringCache[6768] ?? DecodeAndCache(6768, 95693, 7);
        }

        public static string LookupString6769() {
            return StringTable.StringCache[6769] ?? DecodeAndCache(6769, 95700, 7);
        }

        public static string LookupString6770() {
            return StringTable.StringCache[6770] ?? DecodeAndCache(6770, 95707, 7);
        }

        /// <summary>
        /// 95707 + 7 = 95714. The count of 10 gives 95724 for 6772.
        /// </summary>
        public static string LookupString6771() {
            return StringTable.StringCache[6771] ?? DecodeAndCache(6771, 95714, 10);
        }

        public static string LookupString6772() {
            return StringTable.StringCache[6772] ?? DecodeAndCache(6772, 95724, 7);
        }

        public static string LookupString6773() {
            return StringTable.StringCache[6773] ?? DecodeAndCache(6773, 95731, 7);
        }

        public static string LookupString6774() {
            return StringTable.StringCache[6774] ?? DecodeAndCache(6774, 95738, 7);
        }

        public static string LookupString6775() {
            return StringTable.StringCache[6775] ?? DecodeAndCache(6775, 95745, 7);
        }

        public static string LookupString6776() {
            return StringTable.StringCache[6776] ?? DecodeAndCache(6776, 95752, 7);
        }

        public static string LookupString6777() {
            return StringTable.StringCache[6777] ?? DecodeAndCache(6777, 95759, 7);
        }

        public static string LookupString6778() {
            return StringTable.StringCache[6778] ?? DecodeAndCache(6778, 95766, 7);
        }

        public static string LookupString6779() {
            return StringTable.StringCache[6779] ?? DecodeAndCache(6779, 95773, 7);
        }

        public static string LookupString6780() {
            return StringTable.StringCache[6780] ?? DecodeAndCache(6780, 95780, 7);
        }

        public static string LookupString6781() {
            return StringTable.StringCache[6781] ?? DecodeAndCache(6781, 95787, 8);
        }

        public static string LookupString6782() {
            return StringTable.StringCache[6782] ?? DecodeAndCache(6782, 95795, 7);
        }

        /// <summary>
        /// 95795 + 7 = 95802. The count of 10 gives 95812 for 6784.
        /// </summary>
        public static string LookupString6783() {
            return StringTable.StringCache[6783] ?? DecodeAndCache(6783, 95802, 10);
        }

        public static string LookupString6784() {
            return StringTable.StringCache[6784] ?? DecodeAndCache(6784, 95812, 7);
        }

        public static string LookupString6785() {
            return StringTable.StringCache[6785] ?? DecodeAndCache(6785, 95819, 13);
        }

        public static string LookupString6786() {
            return StringTable.StringCache[6786] ?? DecodeAndCache(6786, 95832, 7);
        }

        public static string LookupString6787() {
            return StringTable.StringCache[6787] ?? DecodeAndCache(6787, 95839, 7);
        }

        public static string LookupString6788() {
            return StringTable.StringCache[6788] ?? DecodeAndCache(6788, 95846, 7);
        }

        /// <summary>
        /// 95846 + 7 = 95853. A count of 24 is the largest in this file, and 95853 + 24 = 95877 is
        /// the start 6790 uses.
        /// </summary>
        public static string LookupString6789() {
            return StringTable.StringCache[6789] ?? DecodeAndCache(6789, 95853, 24);
        }

        public static string LookupString6790() {
            return StringTable.StringCache[6790] ?? DecodeAndCache(6790, 95877, 7);
        }

        /// <summary>
        /// 95877 + 7 = 95884. The count of 24 gives 95908 for 6792.
        /// </summary>
        public static string LookupString6791() {
            return StringTable.StringCache[6791] ?? DecodeAndCache(6791, 95884, 24);
        }

        public static string LookupString6792() {
            return StringTable.StringCache[6792] ?? DecodeAndCache(6792, 95908, 7);
        }

        public static string LookupString6793() {
            return StringTable.StringCache[6793] ?? DecodeAndCache(6793, 95915, 7);
        }

        public static string LookupString6794() {
            return StringTable.StringCache[6794] ?? DecodeAndCache(6794, 95922, 7);
        }

        /// <summary>
        /// 95922 + 7 = 95929. A count of 4 is the smallest in this file, and 95929 + 4 = 95933 is
        /// the start 6796 uses.
        /// </summary>
        public static string LookupString6795() {
            return StringTable.StringCache[6795] ?? DecodeAndCache(6795, 95929, 4);
        }

        public static string LookupString6796() {
            return StringTable.StringCache[6796] ?? DecodeAndCache(6796, 95933, 7);
        }

        public static string LookupString6797() {
            return StringTable.StringCache[6797] ?? DecodeAndCache(6797, 95940, 13);
        }

        public static string LookupString6798() {
            return StringTable.StringCache[6798] ?? DecodeAndCache(6798, 95953, 7);
        }

        /// <summary>
        /// 95953 + 7 = 95960. The count of 24 gives 95984 for 6800.
        /// </summary>
        public static string LookupString6799() {
            return StringTable.StringCache[6799] ?? DecodeAndCache(6799, 95960, 24);
        }

        public static string LookupString6800() {
            return StringTable.StringCache[6800] ?? DecodeAndCache(6800, 95984, 7);
        }

        /// <summary>
        /// 95984 + 7 = 95991. This is the first count of 15 here, and 95991 + 15 = 96006 is the
        /// start 6802 uses.
        /// </summary>
        public static string LookupString6801() {
            return StringTable.StringCache[6801] ?? DecodeAndCache(6801, 95991, 15);
        }

        public static string LookupString6802() {
            return StringTable.StringCache[6802] ?? DecodeAndCache(6802, 96006, 7);
        }

        public static string LookupString6803() {
            return StringTable.StringCache[6803] ?? DecodeAndCache(6803, 96013, 7);
        }

        public static string LookupString6804() {
            return StringTable.StringCache[6804] ?? DecodeAndCache(6804, 96020, 7);
        }

        public static string LookupString6805() {
            return StringTable.StringCache[6805] ?? DecodeAndCache(6805, 96027, 8);
        }

        public static string LookupString6806() {
            return StringTable.StringCache[6806] ?? DecodeAndCache(6806, 96035, 7);
        }

        public static string LookupString6807() {
            return StringTable.StringCache[6807] ?? DecodeAndCache(6807, 96042, 13);
        }

        public static string LookupString6808() {
            return StringTable.StringCache[6808] ?? DecodeAndCache(6808, 96055, 7);
        }

        /// <summary>
        /// 96055 + 7 = 96062. The count of 15 gives 96077 for 6810.
        /// </summary>
        public static string LookupString6809() {
            return StringTable.StringCache[6809] ?? DecodeAndCache(6809, 96062, 15);
        }

        public static string LookupString6810() {
            return StringTable.StringCache[6810] ?? DecodeAndCache(6810, 96077, 7);
        }

        public static string LookupString6811() {
            return StringTable.StringCache[6811] ?? DecodeAndCache(6811, 96084, 15);
        }

        public static string LookupString6812() {
            return StringTable.StringCache[6812] ?? DecodeAndCache(6812, 96099, 7);
        }

        public static string LookupString6813() {
            return StringTable.StringCache[6813] ?? DecodeAndCache(6813, 96106, 7);
        }

        public static string LookupString6814() {
            return StringTable.StringCache[6814] ?? DecodeAndCache(6814, 96113, 7);
        }

        public static string LookupString6815() {
            return StringTable.StringCache[6815] ?? DecodeAndCache(6815, 96120, 8);
        }

        public static string LookupString6816() {
            return StringTable.StringCache[6816] ?? DecodeAndCache(6816, 96128, 7);
        }

        public static string LookupString6817() {
            return StringTable.StringCache[6817] ?? DecodeAndCache(6817, 96135, 8);
        }

        public static string LookupString6818() {
            return StringTable.StringCache[6818] ?? DecodeAndCache(6818, 96143, 7);
        }

        /// <summary>
        /// 96143 + 7 = 96150. The count of 10 gives 96160 for 6820.
        /// </summary>
        public static string LookupString6819() {
            return StringTable.StringCache[6819] ?? DecodeAndCache(6819, 96150, 10);
        }

        public static string LookupString6820() {
            return StringTable.StringCache[6820] ?? DecodeAndCache(6820, 96160, 7);
        }

        public static string LookupString6821() {
            return StringTable.StringCache[6821] ?? DecodeAndCache(6821, 96167, 7);
        }

        public static string LookupString6822() {
            return StringTable.StringCache[6822] ?? DecodeAndCache(6822, 96174, 7);
        }

        public static string LookupString6823() {
            return StringTable.StringCache[6823] ?? DecodeAndCache(6823, 96181, 15);
        }

        public static string LookupString6824() {
            return StringTable.StringCache[6824] ?? DecodeAndCache(6824, 96196, 7);
        }

        public static string LookupString6825() {
            return StringTable.StringCache[6825] ?? DecodeAndCache(6825, 96203, 7);
        }

        public static string LookupString6826() {
            return StringTable.StringCache[6826] ?? DecodeAndCache(6826, 96210, 7);
        }

        public static string LookupString6827() {
            return StringTable.StringCache[6827] ?? DecodeAndCache(6827, 96217, 7);
        }

        public static string LookupString6828() {
            return StringTable.StringCache[6828] ?? DecodeAndCache(6828, 96224, 7);
        }

        public static string LookupString6829() {
            return StringTable.StringCache[6829] ?? DecodeAndCache(6829, 96231, 13);
        }

        public static string LookupString6830() {
            return StringTable.StringCache[6830] ?? DecodeAndCache(6830, 96244, 7);
        }

        public static string LookupString6831() {
            return StringTable.StringCache[6831] ?? DecodeAndCache(6831, 96251, 13);
        }

        public static string LookupString6832() {
            return StringTable.StringCache[6832] ?? DecodeAndCache(6832, 96264, 7);
        }

        public static string LookupString6833() {
            return StringTable.StringCache[6833] ?? DecodeAndCache(6833, 96271, 15);
        }

        public static string LookupString6834() {
            return StringTable.StringCache[6834] ?? DecodeAndCache(6834, 96286, 7);
        }

        public static string LookupString6835() {
            return StringTable.StringCache[6835] ?? DecodeAndCache(6835, 96293, 15);
        }

        public static string LookupString6836() {
            return StringTable.StringCache[6836] ?? DecodeAndCache(6836, 96308, 7);
        }

        public static string LookupString6837() {
            return StringTable.StringCache[6837] ?? DecodeAndCache(6837, 96315, 10);
        }

        public static string LookupString6838() {
            return StringTable.StringCache[6838] ?? DecodeAndCache(6838, 96325, 7);
        }

        public static string LookupString6839() {
            return StringTable.StringCache[6839] ?? DecodeAndCache(6839, 96332, 8);
        }

        public static string LookupString6840() {
            return StringTable.StringCache[6840] ?? DecodeAndCache(6840, 96340, 7);
        }

        public static string LookupString6841() {
            return StringTable.StringCache[6841] ?? DecodeAndCache(6841, 96347, 10);
        }

        public static string LookupString6842() {
            return StringTable.StringCache[6842] ?? DecodeAndCache(6842, 96357, 7);
        }

        /// <summary>
        /// 96357 + 7 = 96364. The count of 18 gives 96382 for 6844.
        /// </summary>
        public static string LookupString6843() {
            return StringTable.StringCache[6843] ?? DecodeAndCache(6843, 96364, 18);
        }

        public static string LookupString6844() {
            return StringTable.StringCache[6844] ?? DecodeAndCache(6844, 96382, 7);
        }

        public static string LookupString6845() {
            return StringTable.StringCache[6845] ?? DecodeAndCache(6845, 96389, 18);
        }

        public static string LookupString6846() {
            return StringTable.StringCache[6846] ?? DecodeAndCache(6846, 96407, 7);
        }

        public static string LookupString6847() {
            return StringTable.StringCache[6847] ?? DecodeAndCache(6847, 96414, 7);
        }

        public static string LookupString6848() {
            return StringTable.StringCache[6848] ?? DecodeAndCache(6848, 96421, 7);
        }

        public static string LookupString6849() {
            return StringTable.StringCache[6849] ?? DecodeAndCache(6849, 96428, 7);
        }

        public static string LookupString6850() {
            return StringTable.StringCache[6850] ?? DecodeAndCache(6850, 96435, 7);
        }

        public static string LookupString6851() {
            return StringTable.StringCache[6851] ?? DecodeAndCache(6851, 96442, 10);
        }

        public static string LookupString6852() {
            return StringTable.StringCache[6852] ?? DecodeAndCache(6852, 96452, 7);
        }

        /// <summary>
        /// 96452 + 7 = 96459. The count of 24 gives 96483 for 6854.
        /// </summary>
        public static string LookupString6853() {
            return StringTable.StringCache[6853] ?? DecodeAndCache(6853, 96459, 24);
        }

        public static string LookupString6854() {
            return StringTable.StringCache[6854] ?? DecodeAndCache(6854, 96483, 7);
        }

        public static string LookupString6855() {
            return StringTable.StringCache[6855] ?? DecodeAndCache(6855, 96490, 10);
        }

        public static string LookupString6856() {
            return StringTable.StringCache[6856] ?? DecodeAndCache(6856, 96500, 7);
        }

        /// <summary>
        /// 96500 + 7 = 96507. The count of 4 gives 96511 for 6858.
        /// </summary>
        public static string LookupString6857() {
            return StringTable.StringCache[6857] ?? DecodeAndCache(6857, 96507, 4);
        }

        public static string LookupString6858() {
            return StringTable.StringCache[6858] ?? DecodeAndCache(6858, 96511, 7);
        }

        public static string LookupString6859() {
            return StringTable.StringCache[6859] ?? DecodeAndCache(6859, 96518, 10);
        }

        public static string LookupString6860() {
            return StringTable.StringCache[6860] ?? DecodeAndCache(6860, 96528, 7);
        }

        public static string LookupString6861() {
            return StringTable.StringCache[6861] ?? DecodeAndCache(6861, 96535, 8);
        }

        public static string LookupString6862() {
            return StringTable.StringCache[6862] ?? DecodeAndCache(6862, 96543, 7);
        }

        public static string LookupString6863() {
            return StringTable.StringCache[6863] ?? DecodeAndCache(6863, 96550, 24);
        }

        public static string LookupString6864() {
            return StringTable.StringCache[6864] ?? DecodeAndCache(6864, 96574, 7);
        }

        public static string LookupString6865() {
            return StringTable.StringCache[6865] ?? DecodeAndCache(6865, 96581, 10);
        }

        public static string LookupString6866() {
            return StringTable.StringCache[6866] ?? DecodeAndCache(6866, 96591, 7);
        }

        public static string LookupString6867() {
            return StringTable.StringCache[6867] ?? DecodeAndCache(6867, 96598, 13);
        }

        public static string LookupString6868() {
            return StringTable.StringCache[6868] ?? DecodeAndCache(6868, 96611, 7);
        }

        public static string LookupString6869() {
            return StringTable.StringCache[6869] ?? DecodeAndCache(6869, 96618, 7);
        }

        public static string LookupString6870() {
            return StringTable.StringCache[6870] ?? DecodeAndCache(6870, 96625, 13);
        }

        public static string LookupString6871() {
            return StringTable.StringCache[6871] ?? DecodeAndCache(6871, 96638, 7);
        }

        /// <summary>
        /// 96638 + 7 = 96645. This is the first count of 21 here, and 96645 + 21 = 96666 is the
        /// start 6873 uses.
        /// </summary>
        public static string LookupString6872() {
            return StringTable.StringCache[6872] ?? DecodeAndCache(6872, 96645, 21);
        }

        public static string LookupString6873() {
            return StringTable.StringCache[6873] ?? DecodeAndCache(6873, 96666, 7);
        }

        public static string LookupString6874() {
            return StringTable.StringCache[6874] ?? DecodeAndCache(6874, 96673, 10);
        }

        public static string LookupString6875() {
            return StringTable.StringCache[6875] ?? DecodeAndCache(6875, 96683, 7);
        }

        public static string LookupString6876() {
            return StringTable.StringCache[6876] ?? DecodeAndCache(6876, 96690, 10);
        }

        public static string LookupString6877() {
            return StringTable.StringCache[6877] ?? DecodeAndCache(6877, 96700, 7);
        }

        public static string LookupString6878() {
            return StringTable.StringCache[6878] ?? DecodeAndCache(6878, 96707, 13);
        }

        public static string LookupString6879() {
            return StringTable.StringCache[6879] ?? DecodeAndCache(6879, 96720, 7);
        }

        /// <summary>
        /// 96720 + 7 = 96727. The count of 4 gives 96731. 6882 then repeats the same step: 96738 +
        /// 4 = 96742.
        /// </summary>
        public static string LookupString6880() {
            return StringTable.StringCache[6880] ?? DecodeAndCache(6880, 96727, 4);
        }

        public static string LookupString6881() {
            return StringTable.StringCache[6881] ?? DecodeAndCache(6881, 96731, 7);
        }

        public static string LookupString6882() {
            return StringTable.StringCache[6882] ?? DecodeAndCache(6882, 96738, 4);
        }

        public static string LookupString6883() {
            return StringTable.StringCache[6883] ?? DecodeAndCache(6883, 96742, 7);
        }

        public static string LookupString6884() {
            return StringTable.StringCache[6884] ?? DecodeAndCache(6884, 96749, 7);
        }

        public static string LookupString6885() {
            return StringTable.StringCache[6885] ?? DecodeAndCache(6885, 96756, 7);
        }

        /// <summary>
        /// 96756 + 7 = 96763. The count of 21 gives 96784 for 6887.
        /// </summary>
        public static string LookupString6886() {
            return StringTable.StringCache[6886] ?? DecodeAndCache(6886, 96763, 21);
        }

        public static string LookupString6887() {
            return StringTable.StringCache[6887] ?? DecodeAndCache(6887, 96784, 7);
        }

        public static string LookupString6888() {
            return StringTable.StringCache[6888] ?? DecodeAndCache(6888, 96791, 21);
        }

        public static string LookupString6889() {
            return StringTable.StringCache[6889] ?? DecodeAndCache(6889, 96812, 7);
        }

        public static string LookupString6890() {
            return StringTable.StringCache[6890] ?? DecodeAndCache(6890, 96819, 18);
        }

        public static string LookupString6891() {
            return StringTable.StringCache[6891] ?? DecodeAndCache(6891, 96837, 7);
        }

        public static string LookupString6892() {
            return StringTable.StringCache[6892] ?? DecodeAndCache(6892, 96844, 15);
        }

        public static string LookupString6893() {
            return StringTable.StringCache[6893] ?? DecodeAndCache(6893, 96859, 7);
        }

        public static string LookupString6894() {
            return StringTable.StringCache[6894] ?? DecodeAndCache(6894, 96866, 8);
        }

        public static string LookupString6895() {
            return StringTable.StringCache[6895] ?? DecodeAndCache(6895, 96874, 7);
        }

        public static string LookupString6896() {
            return StringTable.StringCache[6896] ?? DecodeAndCache(6896, 96881, 10);
        }

        public static string LookupString6897() {
            return StringTable.StringCache[6897] ?? DecodeAndCache(6897, 96891, 7);
        }

        public static string LookupString6898() {
            return StringTable.StringCache[6898] ?? DecodeAndCache(6898, 96898, 15);
        }

        public static string LookupString6899() {
            return StringTable.StringCache[6899] ?? DecodeAndCache(6899, 96913, 7);
        }

        public static string LookupString6900() {
            return StringTable.StringCache[6900] ?? DecodeAndCache(6900, 96920, 10);
        }

        public static string LookupString6901() {
            return StringTable.StringCache[6901] ?? DecodeAndCache(6901, 96930, 7);
        }

        public static string LookupString6902() {
            return StringTable.StringCache[6902] ?? DecodeAndCache(6902, 96937, 13);
        }

        public static string LookupString6903() {
            return StringTable.StringCache[6903] ?? DecodeAndCache(6903, 96950, 7);
        }

        public static string LookupString6904() {
            return StringTable.StringCache[6904] ?? DecodeAndCache(6904, 96957, 18);
        }

        public static string LookupString6905() {
            return StringTable.StringCache[6905] ?? DecodeAndCache(6905, 96975, 7);
        }

        public static string LookupString6906() {
            return StringTable.StringCache[6906] ?? DecodeAndCache(6906, 96982, 7);
        }

        public static string LookupString6907() {
            return StringTable.StringCache[6907] ?? DecodeAndCache(6907, 96989, 13);
        }

        public static string LookupString6908() {
            return StringTable.StringCache[6908] ?? DecodeAndCache(6908, 97002, 7);
        }

        /// <summary>
        /// 97002 + 7 = 97009. The count of 21 gives 97030 for 6910.
        /// </summary>
        public static string LookupString6909() {
            return StringTable.StringCache[6909] ?? DecodeAndCache(6909, 97009, 21);
        }

        public static string LookupString6910() {
            return StringTable.StringCache[6910] ?? DecodeAndCache(6910, 97030, 7);
        }

        public static string LookupString6911() {
            return StringTable.StringCache[6911] ?? DecodeAndCache(6911, 97037, 7);
        }

        public static string LookupString6912() {
            return StringTable.StringCache[6912] ?? DecodeAndCache(6912, 97044, 7);
        }

        public static string LookupString6913() {
            return StringTable.StringCache[6913] ?? DecodeAndCache(6913, 97051, 15);
        }

        public static string LookupString6914() {
            return StringTable.StringCache[6914] ?? DecodeAndCache(6914, 97066, 7);
        }

        public static string LookupString6915() {
            return StringTable.StringCache[6915] ?? DecodeAndCache(6915, 97073, 7);
        }

        public static string LookupString6916() {
            return StringTable.StringCache[6916] ?? DecodeAndCache(6916, 97080, 7);
        }

        public static string LookupString6917() {
            return StringTable.StringCache[6917] ?? DecodeAndCache(6917, 97087, 8);
        }

        public static string LookupString6918() {
            return StringTable.StringCache[6918] ?? DecodeAndCache(6918, 97095, 7);
        }

        public static string LookupString6919() {
            return StringTable.StringCache[6919] ?? DecodeAndCache(6919, 97102, 10);
        }

        public static string LookupString6920() {
            return StringTable.StringCache[6920] ?? DecodeAndCache(6920, 97112, 7);
        }

        public static string LookupString6921() {
            return StringTable.StringCache[6921] ?? DecodeAndCache(6921, 97119, 4);
        }

        public static string LookupString6922() {
            return StringTable.StringCache[6922] ?? DecodeAndCache(6922, 97123, 7);
        }

        public static string LookupString6923() {
            return StringTable.StringCache[6923] ?? DecodeAndCache(6923, 97130, 8);
        }

        public static string LookupString6924() {
            return StringTable.StringCache[6924] ?? DecodeAndCache(6924, 97138, 7);
        }

        public static string LookupString6925() {
            return StringTable.StringCache[6925] ?? DecodeAndCache(6925, 97145, 7);
        }

        public static string LookupString6926() {
            return StringTable.StringCache[6926] ?? DecodeAndCache(6926, 97152, 7);
        }

        public static string LookupString6927() {
            return StringTable.StringCache[6927] ?? DecodeAndCache(6927, 97159, 10);
        }

        public static string LookupString6928() {
            return StringTable.StringCache[6928] ?? DecodeAndCache(6928, 97169, 7);
        }

        public static string LookupString6929() {
            return StringTable.StringCache[6929] ?? DecodeAndCache(6929, 97176, 10);
        }

        public static string LookupString6930() {
            return StringTable.StringCache[6930] ?? DecodeAndCache(6930, 97186, 7);
        }

        public static string LookupString6931() {
            return StringTable.StringCache[6931] ?? DecodeAndCache(6931, 97193, 4);
        }

        public static string LookupString6932() {
            return StringTable.StringCache[6932] ?? DecodeAndCache(6932, 97197, 7);
        }

        public static string LookupString6933() {
            return StringTable.StringCache[6933] ?? DecodeAndCache(6933, 97204, 10);
        }

        public static string LookupString6934() {
            return StringTable.StringCache[6934] ?? DecodeAndCache(6934, 97214, 7);
        }

        public static string LookupString6935() {
            return StringTable.StringCache[6935] ?? DecodeAndCache(6935, 97221, 7);
        }

        public static string LookupString6936() {
            return StringTable.StringCache[6936] ?? DecodeAndCache(6936, 97228, 7);
        }

        public static string LookupString6937() {
            return StringTable.StringCache[6937] ?? DecodeAndCache(6937, 97235, 10);
        }

        public static string LookupString6938() {
            return StringTable.StringCache[6938] ?? DecodeAndCache(6938, 97245, 7);
        }

        public static string LookupString6939() {
            return StringTable.StringCache[6939] ?? DecodeAndCache(6939, 97252, 8);
        }

        public static string LookupString6940() {
            return StringTable.StringCache[6940] ?? DecodeAndCache(6940, 97260, 7);
        }

        public static string LookupString6941() {
            return StringTable.StringCache[6941] ?? DecodeAndCache(6941, 97267, 7);
        }

        public static string LookupString6942() {
            return StringTable.StringCache[6942] ?? DecodeAndCache(6942, 97274, 7);
        }

        public static string LookupString6943() {
            return StringTable.StringCache[6943] ?? DecodeAndCache(6943, 97281, 7);
        }

        public static string LookupString6944() {
            return StringTable.StringCache[6944] ?? DecodeAndCache(6944, 97288, 7);
        }

        public static string LookupString6945() {
            return StringTable.StringCache[6945] ?? DecodeAndCache(6945, 97295, 7);
        }

        public static string LookupString6946() {
            return StringTable.StringCache[6946] ?? DecodeAndCache(6946, 97302, 7);
        }

        public static string LookupString6947() {
            return StringTable.StringCache[6947] ?? DecodeAndCache(6947, 97309, 10);
        }

        public static string LookupString6948() {
            return StringTable.StringCache[6948] ?? DecodeAndCache(6948, 97319, 7);
        }

        /// <summary>
        /// 97319 + 7 = 97326. The count of 18 gives 97344 for 6950.
        /// </summary>
        public static string LookupString6949() {
            return StringTable.StringCache[6949] ?? DecodeAndCache(6949, 97326, 18);
        }

        public static string LookupString6950() {
            return StringTable.StringCache[6950] ?? DecodeAndCache(6950, 97344, 7);
        }

        public static string LookupString6951() {
            return StringTable.StringCache[6951] ?? DecodeAndCache(6951, 97351, 8);
        }

        public static string LookupString6952() {
            return StringTable.StringCache[6952] ?? DecodeAndCache(6952, 97359, 7);
        }

        public static string LookupString6953() {
            return StringTable.StringCache[6953] ?? DecodeAndCache(6953, 97366, 7);
        }

        public static string LookupString6954() {
            return StringTable.StringCache[6954] ?? DecodeAndCache(6954, 97373, 7);
        }

        public static string LookupString6955() {
            return StringTable.StringCache[6955] ?? DecodeAndCache(6955, 97380, 8);
        }

        public static string LookupString6956() {
            return StringTable.StringCache[6956] ?? DecodeAndCache(6956, 97388, 7);
        }

        public static string LookupString6957() {
            return StringTable.StringCache[6957] ?? DecodeAndCache(6957, 97395, 7);
        }

        public static string LookupString6958() {
            return StringTable.StringCache[6958] ?? DecodeAndCache(6958, 97402, 7);
        }

        public static string LookupString6959() {
            return StringTable.StringCache[6959] ?? DecodeAndCache(6959, 97409, 10);
        }

        public static string LookupString6960() {
            return StringTable.StringCache[6960] ?? DecodeAndCache(6960, 97419, 7);
        }

        public static string LookupString6961() {
            return StringTable.StringCache[6961] ?? DecodeAndCache(6961, 97426, 7);
        }

        public static string LookupString6962() {
            return StringTable.StringCache[6962] ?? DecodeAndCache(6962, 97433, 7);
        }

        public static string LookupString6963() {
            return StringTable.StringCache[6963] ?? DecodeAndCache(6963, 97440, 7);
        }

        public static string LookupString6964() {
            return StringTable.StringCache[6964] ?? DecodeAndCache(6964, 97447, 7);
        }

        public static string LookupString6965() {
            return StringTable.StringCache[6965] ?? DecodeAndCache(6965, 97454, 4);
        }

        public static string LookupString6966() {
            return StringTable.StringCache[6966] ?? DecodeAndCache(6966, 97458, 7);
        }

        public static string LookupString6967() {
            return StringTable.StringCache[6967] ?? DecodeAndCache(6967, 97465, 8);
        }

        public static string LookupString6968() {
            return StringTable.StringCache[6968] ?? DecodeAndCache(6968, 97473, 7);
        }

        public static string LookupString6969() {
            return StringTable.StringCache[6969] ?? DecodeAndCache(6969, 97480, 10);
        }

        public static string LookupString6970() {
            return StringTable.StringCache[6970] ?? DecodeAndCache(6970, 97490, 7);
        }

        public static string LookupString6971() {
            return StringTable.StringCache[6971] ?? DecodeAndCache(6971, 97497, 8);
        }

        public static string LookupString6972() {
            return StringTable.StringCache[6972] ?? DecodeAndCache(6972, 97505, 7);
        }

        public static string LookupString6973() {
            return StringTable.StringCache[6973] ?? DecodeAndCache(6973, 97512, 7);
        }

        public static string LookupString6974() {
            return StringTable.StringCache[6974] ?? DecodeAndCache(6974, 97519, 7);
        }

        public static string LookupString6975() {
            return StringTable.StringCache[6975] ?? DecodeAndCache(6975, 97526, 8);
        }

        public static string LookupString6976() {
            return StringTable.StringCache[6976] ?? DecodeAndCache(6976, 97534, 7);
        }

        public static string LookupString6977() {
            return StringTable.StringCache[6977] ?? DecodeAndCache(6977, 97541, 10);
        }

        public static string LookupString6978() {
            return StringTable.StringCache[6978] ?? DecodeAndCache(6978, 97551, 7);
        }

        public static string LookupString6979() {
            return StringTable.StringCache[6979] ?? DecodeAndCache(6979, 97558, 4);
        }

        public static string LookupString6980() {
            return StringTable.StringCache[6980] ?? DecodeAndCache(6980, 97562, 7);
        }

        public static string LookupString6981() {
            return StringTable.StringCache[6981] ?? DecodeAndCache(6981, 97569, 10);
        }

        public static string LookupString6982() {
            return StringTable.StringCache[6982] ?? DecodeAndCache(6982, 97579, 7);
        }

        /// <summary>
        /// 97579 + 7 = 97586. The count of 18 gives 97604 for 6984.
        /// </summary>
        public static string LookupString6983() {
            return StringTable.StringCache[6983] ?? DecodeAndCache(6983, 97586, 18);
        }

        public static string LookupString6984() {
            return StringTable.StringCache[6984] ?? DecodeAndCache(6984, 97604, 7);
        }

        public static string LookupString6985() {
            return StringTable.StringCache[6985] ?? DecodeAndCache(6985, 97611, 8);
        }

        public static string LookupString6986() {
            return StringTable.StringCache[6986] ?? DecodeAndCache(6986, 97619, 7);
        }

        public static string LookupString6987() {
            return StringTable.StringCache[6987] ?? DecodeAndCache(6987, 97626, 8);
        }

        public static string LookupString6988() {
            return StringTable.StringCache[6988] ?? DecodeAndCache(6988, 97634, 7);
        }

        public static string LookupString6989() {
            return StringTable.StringCache[6989] ?? DecodeAndCache(6989, 97641, 13);
        }

        public static string LookupString6990() {
            return StringTable.StringCache[6990] ?? DecodeAndCache(6990, 97654, 7);
        }

        public static string LookupString6991() {
            return StringTable.StringCache[6991] ?? DecodeAndCache(6991, 97661, 13);
        }

        public static string LookupString6992() {
            return StringTable.StringCache[6992] ?? DecodeAndCache(6992, 97674, 7);
        }

        public static string LookupString6993() {
            return StringTable.StringCache[6993] ?? DecodeAndCache(6993, 97681, 7);
        }

        public static string LookupString6994() {
            return StringTable.StringCache[6994] ?? DecodeAndCache(6994, 97688, 7);
        }

        public static string LookupString6995() {
            return StringTable.StringCache[6995] ?? DecodeAndCache(6995, 97695, 7);
        }

        public static string LookupString6996() {
            return StringTable.StringCache[6996] ?? DecodeAndCache(6996, 97702, 13);
        }

        public static string LookupString6997() {
            return StringTable.StringCache[6997] ?? DecodeAndCache(6997, 97715, 7);
        }

        public static string LookupString6998() {
            return StringTable.StringCache[6998] ?? DecodeAndCache(6998, 97722, 7);
        }

        public static string LookupString6999() {
            return StringTable.StringCache[6999] ?? DecodeAndCache(6999, 97729, 13);
        }

        /// <summary>
        /// Slot numbers and start values are not tied by any formula. 7000 gets 97742 only because
        /// the counts of 6732 through 6999 add up to 2377, and 95365 + 2377 = 97742.
        /// </summary>
        public static string LookupString7000() {
            return StringTable.StringCache[7000] ?? DecodeAndCache(7000, 97742, 7);
        }

        public static string LookupString7001() {
            return StringTable.StringCache[7001] ?? DecodeAndCache(7001, 97749, 15);
        }

        public static string LookupString7002() {
            return StringTable.StringCache[7002] ?? DecodeAndCache(7002, 97764, 7);
        }

        public static string LookupString7003() {
            return StringTable.StringCache[7003] ?? DecodeAndCache(7003, 97771, 7);
        }

        public static string LookupString7004() {
            return StringTable.StringCache[7004] ?? DecodeAndCache(7004, 97778, 7);
        }

        public static string LookupString7005() {
            return StringTable.StringCache[7005] ?? DecodeAndCache(7005, 97785, 10);
        }

        public static string LookupString7006() {
            return StringTable.StringCache[7006] ?? DecodeAndCache(7006, 97795, 7);
        }

        public static string LookupString7007() {
            return StringTable.StringCache[7007] ?? DecodeAndCache(7007, 97802, 8);
        }

        public static string LookupString7008() {
            return StringTable.StringCache[7008] ?? DecodeAndCache(7008, 97810, 7);
        }

        public static string LookupString7009() {
            return StringTable.StringCache[7009] ?? DecodeAndCache(7009, 97817, 7);
        }

        public static string LookupString7010() {
            return StringTable.StringCache[7010] ?? DecodeAndCache(7010, 97824, 10);
        }

        public static string LookupString7011() {
            return StringTable.StringCache[7011] ?? DecodeAndCache(7011, 97834, 7);
        }

        public static string LookupString7012() {
            return StringTable.StringCache[7012] ?? DecodeAndCache(7012, 97841, 13);
        }

        public static string LookupString7013() {
            return StringTable.StringCache[7013] ?? DecodeAndCache(7013, 97854, 7);
        }

        public static string LookupString7014() {
            return StringTable.StringCache[7014] ?? DecodeAndCache(7014, 97861, 13);
        }

        public static string LookupString7015() {
            return StringTable.StringCache[7015] ?? DecodeAndCache(7015, 97874, 7);
        }

        public static string LookupString7016() {
            return StringTable.StringCache[7016] ?? DecodeAndCache(7016, 97881, 10);
        }

        public static string LookupString7017() {
            return StringTable.StringCache[7017] ?? DecodeAndCache(7017, 97891, 7);
        }

        public static string LookupString7018() {
            return StringTable.StringCache[7018] ?? DecodeAndCache(7018, 97898, 8);
        }

        public static string LookupString7019() {
            return StringTable.StringCache[7019] ?? DecodeAndCache(7019, 97906, 7);
        }

        public static string LookupString7020() {
            return StringTable.StringCache[7020] ?? DecodeAndCache(7020, 97913, 10);
        }

        public static string LookupString7021() {
            return StringTable.StringCache[7021] ?? DecodeAndCache(7021, 97923, 7);
        }

        public static string LookupString7022() {
            return StringTable.StringCache[7022] ?? DecodeAndCache(7022, 97930, 10);
        }

        public static string LookupString7023() {
            return StringTable.StringCache[7023] ?? DecodeAndCache(7023, 97940, 7);
        }

        public static string LookupString7024() {
            return StringTable.StringCache[7024] ?? DecodeAndCache(7024, 97947, 10);
        }

        public static string LookupString7025() {
            return StringTable.StringCache[7025] ?? DecodeAndCache(7025, 97957, 7);
        }

        public static string LookupString7026() {
            return StringTable.StringCache[7026] ?? DecodeAndCache(7026, 97964, 10);
        }

        public static string LookupString7027() {
            return StringTable.StringCache[7027] ?? DecodeAndCache(7027, 97974, 7);
        }

        public static string LookupString7028() {
            return StringTable.StringCache[7028] ?? DecodeAndCache(7028, 97981, 10);
        }

        public static string LookupString7029() {
            return StringTable.StringCache[7029] ?? DecodeAndCache(7029, 97991, 7);
        }

        public static string LookupString7030() {
            return StringTable.StringCache[7030] ?? DecodeAndCache(7030, 97998, 7);
        }

        public static string LookupString7031() {
            return StringTable.StringCache[7031] ?? DecodeAndCache(7031, 98005, 7);
        }

        public static string LookupString7032() {
            return StringTable.StringCache[7032] ?? DecodeAndCache(7032, 98012, 7);
        }

        public static string LookupString7033() {
            return StringTable.StringCache[7033] ?? DecodeAndCache(7033, 98019, 7);
        }

        public static string LookupString7034() {
            return StringTable.StringCache[7034] ?? DecodeAndCache(7034, 98026, 8);
        }

        public static string LookupString7035() {
            return StringTable.StringCache[7035] ?? DecodeAndCache(7035, 98034, 7);
        }

        public static string LookupString7036() {
            return StringTable.StringCache[7036] ?? DecodeAndCache(7036, 98041, 7);
        }

        public static string LookupString7037() {
            return StringTable.StringCache[7037] ?? DecodeAndCache(7037, 98048, 7);
        }

        public static string LookupString7038() {
            return StringTable.StringCache[7038] ?? DecodeAndCache(7038, 98055, 10);
        }

        public static string LookupString7039() {
            return StringTable.StringCache[7039] ?? DecodeAndCache(7039, 98065, 7);
        }

        public static string LookupString7040() {
            return StringTable.StringCache[7040] ?? DecodeAndCache(7040, 98072, 7);
        }

        public static string LookupString7041() {
            return StringTable.StringCache[7041] ?? DecodeAndCache(7041, 98079, 7);
        }

        public static string LookupString7042() {
            return StringTable.StringCache[7042] ?? DecodeAndCache(7042, 98086, 13);
        }

        public static string LookupString7043() {
            return StringTable.StringCache[7043] ?? DecodeAndCache(7043, 98099, 7);
        }

        public static string LookupString7044() {
            return StringTable.StringCache[7044] ?? DecodeAndCache(7044, 98106, 7);
        }

        public static string LookupString7045() {
            return StringTable.StringCache[7045] ?? DecodeAndCache(7045, 98113, 7);
        }

        /// <summary>
        /// 98113 + 7 = 98120. The count of 24 gives 98144 for 7047.
        /// </summary>
        public static string LookupString7046() {
            return StringTable.StringCache[7046] ?? DecodeAndCache(7046, 98120, 24);
        }

        public static string LookupString7047() {
            return StringTable.StringCache[7047] ?? DecodeAndCache(7047, 98144, 7);
        }

        public static string LookupString7048() {
            return StringTable.StringCache[7048] ?? DecodeAndCache(7048, 98151, 10);
        }

        public static string LookupString7049() {
            return StringTable.StringCache[7049] ?? DecodeAndCache(7049, 98161, 7);
        }

        public static string LookupString7050() {
            return StringTable.StringCache[7050] ?? DecodeAndCache(7050, 98168, 13);
        }

        public static string LookupString7051() {
            return StringTable.StringCache[7051] ?? DecodeAndCache(7051, 98181, 7);
        }

        public static string LookupString7052() {
            return StringTable.StringCache[7052] ?? DecodeAndCache(7052, 98188, 18);
        }

        public static string LookupString7053() {
            return StringTable.StringCache[7053] ?? DecodeAndCache(7053, 98206, 7);
        }

        public static string LookupString7054() {
            return StringTable.StringCache[7054] ?? DecodeAndCache(7054, 98213, 18);
        }

        public static string LookupString7055() {
            return StringTable.StringCache[7055] ?? DecodeAndCache(7055, 98231, 7);
        }

        public static string LookupString7056() {
            return StringTable.StringCache[7056] ?? DecodeAndCache(7056, 98238, 15);
        }

        public static string LookupString7057() {
            return StringTable.StringCache[7057] ?? DecodeAndCache(7057, 98253, 7);
        }

        public static string LookupString7058() {
            return StringTable.StringCache[7058] ?? DecodeAndCache(7058, 98260, 8);
        }

        public static string LookupString7059() {
            return StringTable.StringCache[7059] ?? DecodeAndCache(7059, 98268, 7);
        }

        public static string LookupString7060() {
            return StringTable.StringCache[7060] ?? DecodeAndCache(7060, 98275, 7);
        }

        public static string LookupString7061() {
            return StringTable.StringCache[7061] ?? DecodeAndCache(7061, 98282, 8);
        }

        public static string LookupString7062() {
            return StringTable.StringCache[7062] ?? DecodeAndCache(7062, 98290, 7);
        }

        public static string LookupString7063() {
            return StringTable.StringCache[7063] ?? DecodeAndCache(7063, 98297, 13);
        }

        public static string LookupString7064() {
            return StringTable.StringCache[7064] ?? DecodeAndCache(7064, 98310, 7);
        }

        /// <summary>
        /// 98310 + 7 = 98317. The count of 21 gives 98338 for 7066.
        /// </summary>
        public static string LookupString7065() {
            return StringTable.StringCache[7065] ?? DecodeAndCache(7065, 98317, 21);
        }

        public static string LookupString7066() {
            return StringTable.StringCache[7066] ?? DecodeAndCache(7066, 98338, 7);
        }

        public static string LookupString7067() {
            return StringTable.StringCache[7067] ?? DecodeAndCache(7067, 98345, 7);
        }

        public static string LookupString7068() {
            return StringTable.StringCache[7068] ?? DecodeAndCache(7068, 98352, 13);
        }

        public static string LookupString7069() {
            return StringTable.StringCache[7069] ?? DecodeAndCache(7069, 98365, 7);
        }

        public static string LookupString7070() {
            return StringTable.StringCache[7070] ?? DecodeAndCache(7070, 98372, 13);
        }

        public static string LookupString7071() {
            return StringTable.StringCache[7071] ?? DecodeAndCache(7071, 98385, 7);
        }

        public static string LookupString7072() {
            return StringTable.StringCache[7072] ?? DecodeAndCache(7072, 98392, 7);
        }

        public static string LookupString7073() {
            return StringTable.StringCache[7073] ?? DecodeAndCache(7073, 98399, 10);
        }

        public static string LookupString7074() {
            return StringTable.StringCache[7074] ?? DecodeAndCache(7074, 98409, 7);
        }

        /// <summary>
        /// 98409 + 7 = 98416. The count of 24 gives 98440 for 7076.
        /// </summary>
        public static string LookupString7075() {
            return StringTable.StringCache[7075] ?? DecodeAndCache(7075, 98416, 24);
        }

        public static string LookupString7076() {
            return StringTable.StringCache[7076] ?? DecodeAndCache(7076, 98440, 7);
        }

        /// <summary>
        /// 98440 + 7 = 98447. The count of 19 gives 98466 for 7078.
        /// </summary>
        public static string LookupString7077() {
            return StringTable.StringCache[7077] ?? DecodeAndCache(7077, 98447, 19);
        }

        public static string LookupString7078() {
            return StringTable.StringCache[7078] ?? DecodeAndCache(7078, 98466, 7);
        }

        public static string LookupString7079() {
            return StringTable.StringCache[7079] ?? DecodeAndCache(7079, 98473, 21);
        }

        public static string LookupString7080() {
            return StringTable.StringCache[7080] ?? DecodeAndCache(7080, 98494, 7);
        }

        public static string LookupString7081() {
            return StringTable.StringCache[7081] ?? DecodeAndCache(7081, 98501, 7);
        }

        public static string LookupString7082() {
            return StringTable.StringCache[7082] ?? DecodeAndCache(7082, 98508, 7);
        }

        public static string LookupString7083() {
            return StringTable.StringCache[7083] ?? DecodeAndCache(7083, 98515, 7);
        }

        public static string LookupString7084() {
            return StringTable.StringCache[7084] ?? DecodeAndCache(7084, 98522, 7);
        }

        public static string LookupString7085() {
            return StringTable.StringCache[7085] ?? DecodeAndCache(7085, 98529, 7);
        }

        public static string LookupString7086() {
            return StringTable.StringCache[7086] ?? DecodeAndCache(7086, 98536, 7);
        }

        /// <summary>
        /// 98536 + 7 = 98543. The count of 21 gives 98564 for 7088.
        /// </summary>
        public static string LookupString7087() {
            return StringTable.StringCache[7087] ?? DecodeAndCache(7087, 98543, 21);
        }

        public static string LookupString7088() {
            return StringTable.StringCache[7088] ?? DecodeAndCache(7088, 98564, 7);
        }

        public static string LookupString7089() {
            return StringTable.StringCache[7089] ?? DecodeAndCache(7089, 98571, 8);
        }

        public static string LookupString7090() {
            return StringTable.StringCache[7090] ?? DecodeAndCache(7090, 98579, 7);
        }

        public static string LookupString7091() {
            return StringTable.StringCache[7091] ?? DecodeAndCache(7091, 98586, 13);
        }

        public static string LookupString7092() {
            return StringTable.StringCache[7092] ?? DecodeAndCache(7092, 98599, 7);
        }

        public static string LookupString7093() {
            return StringTable.StringCache[7093] ?? DecodeAndCache(7093, 98606, 13);
        }

        public static string LookupString7094() {
            return StringTable.StringCache[7094] ?? DecodeAndCache(7094, 98619, 7);
        }

        public static string LookupString7095() {
            return StringTable.StringCache[7095] ?? DecodeAndCache(7095, 98626, 13);
        }

        public static string LookupString7096() {
            return StringTable.StringCache[7096] ?? DecodeAndCache(7096, 98639, 7);
        }

        public static string LookupString7097() {
            return StringTable.StringCache[7097] ?? DecodeAndCache(7097, 98646, 10);
        }

        public static string LookupString7098() {
            return StringTable.StringCache[7098] ?? DecodeAndCache(7098, 98656, 7);
        }

        public static string LookupString7099() {
            return StringTable.StringCache[7099] ?? DecodeAndCache(7099, 98663, 13);
        }

        public static string LookupString7100() {
            return StringTable.StringCache[7100] ?? DecodeAndCache(7100, 98676, 7);
        }

        public static string LookupString7101() {
            return StringTable.StringCache[7101] ?? DecodeAndCache(7101, 98683, 7);
        }

        public static string LookupString7102() {
            return StringTable.StringCache[7102] ?? DecodeAndCache(7102, 98690, 7);
        }

        public static string LookupString7103() {
            return StringTable.StringCache[7103] ?? DecodeAndCache(7103, 98697, 7);
        }

        public static string LookupString7104() {
            return StringTable.StringCache[7104] ?? DecodeAndCache(7104, 98704, 7);
        }

        /// <summary>
        /// 98704 + 7 = 98711. The count of 19 gives 98730 for 7106.
        /// </summary>
        public static string LookupString7105() {
            return StringTable.StringCache[7105] ?? DecodeAndCache(7105, 98711, 19);
        }

        public static string LookupString7106() {
            return StringTable.StringCache[7106] ?? DecodeAndCache(7106, 98730, 7);
        }

        public static string LookupString7107() {
            return StringTable.StringCache[7107] ?? DecodeAndCache(7107, 98737, 7);
        }

        public static string LookupString7108() {
            return StringTable.StringCache[7108] ?? DecodeAndCache(7108, 98744, 7);
        }

        public static string LookupString7109() {
            return StringTable.StringCache[7109] ?? DecodeAndCache(7109, 98751, 7);
        }

        public static string LookupString7110() {
            return StringTable.StringCache[7110] ?? DecodeAndCache(7110, 98758, 7);
        }

        public static string LookupString7111() {
            return StringTable.StringCache[7111] ?? DecodeAndCache(7111, 98765, 7);
        }

        public static string LookupString7112() {
            return StringTable.StringCache[7112] ?? DecodeAndCache(7112, 98772, 7);
        }

        public static string LookupString7113() {
            return StringTable.StringCache[7113] ?? DecodeAndCache(7113, 98779, 7);
        }

        public static string LookupString7114() {
            return StringTable.StringCache[7114] ?? DecodeAndCache(7114, 98786, 7);
        }

        public static string LookupString7115() {
            return StringTable.StringCache[7115] ?? DecodeAndCache(7115, 98793, 7);
        }

        public static string LookupString7116() {
            return StringTable.StringCache[7116] ?? DecodeAndCache(7116, 98800, 7);
        }

        /// <summary>
        /// 98800 + 7 = 98807. With a count of 13 this range ends just before 98820. So the counts
        /// of all 386 entries from 6732 through 7117 sum to 98820 − 95365 = 3455.
        /// </summary>
        public static string LookupString7117() {
            // StringCache has to accept index 7117, the highest index read in this file, because
            // every method here indexes it before any other work.
            return StringTable.StringCache[7117] ?? DecodeAndCache(7117, 98807, 13);
        }
    }
}
