using System.Runtime;
using System.Runtime.CompilerServices;

namespace Resources
{
	internal partial class StringTable
	{
		/// <summary>
		/// This part of the partial class StringTable holds one accessor for each entry from 2832
		/// through 3224, and every accessor has the same shape. Each one reads its own Cache slot
		/// and calls DecodeString only when that slot is null. Any non-null value already in the
		/// slot comes back unchanged, and no decode happens. Within each accessor, the number in
		/// the method name, the Cache index and the first argument to DecodeString are the same
		/// value. Keep all three in step when adding, copying or renaming an accessor, or the null
		/// check and the decode will refer to different entries. The second and third arguments
		/// form an unbroken chain: each entry's second argument equals the previous entry's second
		/// argument plus its third. Here 71381 + 7 = 71388, which is exactly where StringAt2833
		/// starts. Because of that chain, changing any third argument, or inserting an entry in the
		/// middle, shifts the second argument of every entry after it.
		/// </summary>
		public static string StringAt2832()
		{
			// The ?? operator reads Cache[2832] once and falls through to DecodeString only on
			// null. This expression never writes the slot back. Whether a second call skips the
			// decode therefore depends on DecodeString storing its result in Cache[2832]. Cache
			// has to accept every index from 2832 up to 3224 for the accessors in this part to
			// work.
			return StringTable.Cache[2832] ?? StringTable.DecodeString(2832, 71381, 7);
		}

		public static string StringAt2833()
		{
			return StringTable.Cache[2833] ?? StringTable.DecodeString(2833, 71388, 7);
		}

		public static string StringAt2834()
		{
			// A third argument of 13 breaks the opening run of 7s. 71395 + 13 = 71408, the second
			// argument of StringAt2835.
			return StringTable.Cache[2834] ?? StringTable.DecodeString(2834, 71395, 13);
		}

		public static string StringAt2835()
		{
			return StringTable.Cache[2835] ?? StringTable.DecodeString(2835, 71408, 7);
		}

		public static string StringAt2836()
		{
			return StringTable.Cache[2836] ?? StringTable.DecodeString(2836, 71415, 7);
		}

		public static string StringAt2837()
		{
			return StringTable.Cache[2837] ?? StringTable.DecodeString(2837, 71422, 7);
		}

		public static string StringAt2838()
		{
			return StringTable.Cache[2838] ?? StringTable.DecodeString(2838, 71429, 7);
		}

		public static string StringAt2839()
		{
			return StringTable.Cache[2839] ?? StringTable.DecodeString(2839, 71436, 7);
		}

		public static string StringAt2840()
		{
			// 71443 + 15 = 71458, which is where StringAt2841 begins.
			return StringTable.Cache[2840] ?? StringTable.DecodeString(2840, 71443, 15);
		}

		public static string StringAt2841()
		{
			return StringTable.Cache[2841] ?? StringTable.DecodeString(2841, 71458, 7);
		}

		public static string StringAt2842()
		{
			return StringTable.Cache[2842] ?? StringTable.DecodeString(2842, 71465, 15);
		}

		public static string StringAt2843()
		{
			return StringTable.Cache[2843] ?? StringTable.DecodeString(2843, 71480, 7);
		}

		public static string StringAt2844()
		{
			// This is the first 18 in this part. 71487 + 18 = 71505, matching StringAt2845.
			return StringTable.Cache[2844] ?? StringTable.DecodeString(2844, 71487, 18);
		}

		public static string StringAt2845()
		{
			return StringTable.Cache[2845] ?? StringTable.DecodeString(2845, 71505, 7);
		}

		public static string StringAt2846()
		{
			return StringTable.Cache[2846] ?? StringTable.DecodeString(2846, 71512, 18);
		}

		public static string StringAt2847()
		{
			return StringTable.Cache[2847] ?? StringTable.DecodeString(2847, 71530, 7);
		}

		public static string StringAt2848()
		{
			return StringTable.Cache[2848] ?? StringTable.DecodeString(2848, 71537, 18);
		}

		public static string StringAt2849()
		{
			return StringTable.Cache[2849] ?? StringTable.DecodeString(2849, 71555, 7);
		}

		public static string StringAt2850()
		{
			return StringTable.Cache[2850] ?? StringTable.DecodeString(2850, 71562, 18);
		}

		public static string StringAt2851()
		{
			return StringTable.Cache[2851] ?? StringTable.DecodeString(2851, 71580, 7);
		}

		public static string StringAt2852()
		{
			return StringTable.Cache[2852] ?? StringTable.DecodeString(2852, 71587, 7);
		}

		public static string StringAt2853()
		{
			return StringTable.Cache[2853] ?? StringTable.DecodeString(2853, 71594, 7);
		}

		public static string StringAt2854()
		{
			// 71601 + 27 = 71628, which is where StringAt2855 starts. A change to the 27 moves
			// every second argument from StringAt2855 onward.
			return StringTable.Cache[2854] ?? StringTable.DecodeString(2854, 71601, 27);
		}

		public static string StringAt2855()
		{
			return StringTable.Cache[2855] ?? StringTable.DecodeString(2855, 71628, 7);
		}

		public static string StringAt2856()
		{
			// 71635 + 19 = 71654, the second argument of StringAt2857.
			return StringTable.Cache[2856] ?? StringTable.DecodeString(2856, 71635, 19);
		}

		public static string StringAt2857()
		{
			return StringTable.Cache[2857] ?? StringTable.DecodeString(2857, 71654, 7);
		}

		public static string StringAt2858()
		{
			return StringTable.Cache[2858] ?? StringTable.DecodeString(2858, 71661, 7);
		}

		public static string StringAt2859()
		{
			return StringTable.Cache[2859] ?? StringTable.DecodeString(2859, 71668, 7);
		}

		public static string StringAt2860()
		{
			return StringTable.Cache[2860] ?? StringTable.DecodeString(2860, 71675, 13);
		}

		public static string StringAt2861()
		{
			return StringTable.Cache[2861] ?? StringTable.DecodeString(2861, 71688, 7);
		}

		public static string StringAt2862()
		{
			return StringTable.Cache[2862] ?? StringTable.DecodeString(2862, 71695, 13);
		}

		public static string StringAt2863()
		{
			return StringTable.Cache[2863] ?? StringTable.DecodeString(2863, 71708, 7);
		}

		public static string StringAt2864()
		{
			return StringTable.Cache[2864] ?? StringTable.DecodeString(2864, 71715, 19);
		}

		public static string StringAt2865()
		{
			return StringTable.Cache[2865] ?? StringTable.DecodeString(2865, 71734, 7);
		}

		public static string StringAt2866()
		{
			return StringTable.Cache[2866] ?? StringTable.DecodeString(2866, 71741, 13);
		}

		public static string StringAt2867()
		{
			return StringTable.Cache[2867] ?? StringTable.DecodeString(2867, 71754, 7);
		}

		public static string StringAt2868()
		{
			// 71761 + 10 = 71771, matching StringAt2869.
			return StringTable.Cache[2868] ?? StringTable.DecodeString(2868, 71761, 10);
		}

		public static string StringAt2869()
		{
			return StringTable.Cache[2869] ?? StringTable.DecodeString(2869, 71771, 7);
		}

		public static string StringAt2870()
		{
			return StringTable.Cache[2870] ?? StringTable.DecodeString(2870, 71778, 10);
		}

		public static string StringAt2871()
		{
			return StringTable.Cache[2871] ?? StringTable.DecodeString(2871, 71788, 7);
		}

		public static string StringAt2872()
		{
			return StringTable.Cache[2872] ?? StringTable.DecodeString(2872, 71795, 27);
		}

		public static string StringAt2873()
		{
			return StringTable.Cache[2873] ?? StringTable.DecodeString(2873, 71822, 7);
		}

		public static string StringAt2874()
		{
			return StringTable.Cache[2874] ?? StringTable.DecodeString(2874, 71829, 19);
		}

		public static string StringAt2875()
		{
			return StringTable.Cache[2875] ?? StringTable.DecodeString(2875, 71848, 7);
		}

		public static string StringAt2876()
		{
			return StringTable.Cache[2876] ?? StringTable.DecodeString(2876, 71855, 13);
		}

		public static string StringAt2877()
		{
			return StringTable.Cache[2877] ?? StringTable.DecodeString(2877, 71868, 7);
		}

		public static string StringAt2878()
		{
			return StringTable.Cache[2878] ?? StringTable.DecodeString(2878, 71875, 15);
		}

		public static string StringAt2879()
		{
			return StringTable.Cache[2879] ?? StringTable.DecodeString(2879, 71890, 7);
		}

		public static string StringAt2880()
		{
			return StringTable.Cache[2880] ?? StringTable.DecodeString(2880, 71897, 18);
		}

		public static string StringAt2881()
		{
			return StringTable.Cache[2881] ?? StringTable.DecodeString(2881, 71915, 7);
		}

		public static string StringAt2882()
		{
			return StringTable.Cache[2882] ?? StringTable.DecodeString(2882, 71922, 7);
		}

		public static string StringAt2883()
		{
			return StringTable.Cache[2883] ?? StringTable.DecodeString(2883, 71929, 7);
		}

		public static string StringAt2884()
		{
			// A third argument of 8 sits between the 7s. 71936 + 8 = 71944, which is where
			// StringAt2885 begins.
			return StringTable.Cache[2884] ?? StringTable.DecodeString(2884, 71936, 8);
		}

		public static string StringAt2885()
		{
			return StringTable.Cache[2885] ?? StringTable.DecodeString(2885, 71944, 7);
		}

		public static string StringAt2886()
		{
			return StringTable.Cache[2886] ?? StringTable.DecodeString(2886, 71951, 7);
		}

		public static string StringAt2887()
		{
			return StringTable.Cache[2887] ?? StringTable.DecodeString(2887, 71958, 7);
		}

		public static string StringAt2888()
		{
			return StringTable.Cache[2888] ?? StringTable.DecodeString(2888, 71965, 10);
		}

		public static string StringAt2889()
		{
			return StringTable.Cache[2889] ?? StringTable.DecodeString(2889, 71975, 7);
		}

		public static string StringAt2890()
		{
			return StringTable.Cache[2890] ?? StringTable.DecodeString(2890, 71982, 8);
		}

		public static string StringAt2891()
		{
			return StringTable.Cache[2891] ?? StringTable.DecodeString(2891, 71990, 7);
		}

		public static string StringAt2892()
		{
			return StringTable.Cache[2892] ?? StringTable.DecodeString(2892, 71997, 13);
		}

		public static string StringAt2893()
		{
			return StringTable.Cache[2893] ?? StringTable.DecodeString(2893, 72010, 7);
		}

		public static string StringAt2894()
		{
			return StringTable.Cache[2894] ?? StringTable.DecodeString(2894, 72017, 8);
		}

		public static string StringAt2895()
		{
			return StringTable.Cache[2895] ?? StringTable.DecodeString(2895, 72025, 7);
		}

		public static string StringAt2896()
		{
			return StringTable.Cache[2896] ?? StringTable.DecodeString(2896, 72032, 7);
		}

		public static string StringAt2897()
		{
			return StringTable.Cache[2897] ?? StringTable.DecodeString(2897, 72039, 7);
		}

		public static string StringAt2898()
		{
			// 28 is the largest third argument in this part. 72046 + 28 = 72074, the start of
			// StringAt2899.
			return StringTable.Cache[2898] ?? StringTable.DecodeString(2898, 72046, 28);
		}

		public static string StringAt2899()
		{
			return StringTable.Cache[2899] ?? StringTable.DecodeString(2899, 72074, 7);
		}

		public static string StringAt2900()
		{
			return StringTable.Cache[2900] ?? StringTable.DecodeString(2900, 72081, 15);
		}

		public static string StringAt2901()
		{
			return StringTable.Cache[2901] ?? StringTable.DecodeString(2901, 72096, 7);
		}

		public static string StringAt2902()
		{
			return StringTable.Cache[2902] ?? StringTable.DecodeString(2902, 72103, 13);
		}

		public static string StringAt2903()
		{
			return StringTable.Cache[2903] ?? StringTable.DecodeString(2903, 72116, 7);
		}

		public static string StringAt2904()
		{
			return StringTable.Cache[2904] ?? StringTable.DecodeString(2904, 72123, 7);
		}

		public static string StringAt2905()
		{
			return StringTable.Cache[2905] ?? StringTable.DecodeString(2905, 72130, 7);
		}

		public static string StringAt2906()
		{
			return StringTable.Cache[2906] ?? StringTable.DecodeString(2906, 72137, 7);
		}

		public static string StringAt2907()
		{
			return StringTable.Cache[2907] ?? StringTable.DecodeString(2907, 72144, 7);
		}

		public static string StringAt2908()
		{
			return StringTable.Cache[2908] ?? StringTable.DecodeString(2908, 72151, 7);
		}

		public static string StringAt2909()
		{
			return StringTable.Cache[2909] ?? StringTable.DecodeString(2909, 72158, 7);
		}

		public static string StringAt2910()
		{
			return StringTable.Cache[2910] ?? StringTable.DecodeString(2910, 72165, 15);
		}

		public static string StringAt2911()
		{
			return StringTable.Cache[2911] ?? StringTable.DecodeString(2911, 72180, 7);
		}

		public static string StringAt2912()
		{
			return StringTable.Cache[2912] ?? StringTable.DecodeString(2912, 72187, 10);
		}

		public static string StringAt2913()
		{
			return StringTable.Cache[2913] ?? StringTable.DecodeString(2913, 72197, 7);
		}

		public static string StringAt2914()
		{
			return StringTable.Cache[2914] ?? StringTable.DecodeString(2914, 72204, 13);
		}

		public static string StringAt2915()
		{
			return StringTable.Cache[2915] ?? StringTable.DecodeString(2915, 72217, 7);
		}

		public static string StringAt2916()
		{
			return StringTable.Cache[2916] ?? StringTable.DecodeString(2916, 72224, 10);
		}

		public static string StringAt2917()
		{
			return StringTable.Cache[2917] ?? StringTable.DecodeString(2917, 72234, 7);
		}

		public static string StringAt2918()
		{
			return StringTable.Cache[2918] ?? StringTable.DecodeString(2918, 72241, 8);
		}

		public static string StringAt2919()
		{
			return StringTable.Cache[2919] ?? StringTable.DecodeString(2919, 72249, 7);
		}

		public static string StringAt2920()
		{
			return StringTable.Cache[2920] ?? StringTable.DecodeString(2920, 72256, 7);
		}

		public static string StringAt2921()
		{
			return StringTable.Cache[2921] ?? StringTable.DecodeString(2921, 72263, 7);
		}

		public static string StringAt2922()
		{
			return StringTable.Cache[2922] ?? StringTable.DecodeString(2922, 72270, 18);
		}

		public static string StringAt2923()
		{
			return StringTable.Cache[2923] ?? StringTable.DecodeString(2923, 72288, 7);
		}

		public static string StringAt2924()
		{
			return StringTable.Cache[2924] ?? StringTable.DecodeString(2924, 72295, 7);
		}

		public static string StringAt2925()
		{
			return StringTable.Cache[2925] ?? StringTable.DecodeString(2925, 72302, 7);
		}

		public static string StringAt2926()
		{
			// 4 is the smallest third argument in this part. 72309 + 4 = 72313, the start of
			// StringAt2927.
			return StringTable.Cache[2926] ?? StringTable.DecodeString(2926, 72309, 4);
		}

		public static string StringAt2927()
		{
			return StringTable.Cache[2927] ?? StringTable.DecodeString(2927, 72313, 7);
		}

		public static string StringAt2928()
		{
			return StringTable.Cache[2928] ?? StringTable.DecodeString(2928, 72320, 8);
		}

		public static string StringAt2929()
		{
			return StringTable.Cache[2929] ?? StringTable.DecodeString(2929, 72328, 7);
		}

		public static string StringAt2930()
		{
			return StringTable.Cache[2930] ?? StringTable.DecodeString(2930, 72335, 15);
		}

		public static string StringAt2931()
		{
			return StringTable.Cache[2931] ?? StringTable.DecodeString(2931, 72350, 7);
		}

		public static string StringAt2932()
		{
			// 72357 + 21 = 72378, matching StringAt2933.
			return StringTable.Cache[2932] ?? StringTable.DecodeString(2932, 72357, 21);
		}

		public static string StringAt2933()
		{
			return StringTable.Cache[2933] ?? StringTable.DecodeString(2933, 72378, 7);
		}

		public static string StringAt2934()
		{
			return StringTable.Cache[2934] ?? StringTable.DecodeString(2934, 72385, 7);
		}

		public static string StringAt2935()
		{
			return StringTable.Cache[2935] ?? StringTable.DecodeString(2935, 72392, 7);
		}

		public static string StringAt2936()
		{
			return StringTable.Cache[2936] ?? StringTable.DecodeString(2936, 72399, 7);
		}

		public static string StringAt2937()
		{
			return StringTable.Cache[2937] ?? StringTable.DecodeString(2937, 72406, 7);
		}

		public static string StringAt2938()
		{
			// 72413 + 24 = 72437, which is where StringAt2939 begins.
			return StringTable.Cache[2938] ?? StringTable.DecodeString(2938, 72413, 24);
		}

		public static string StringAt2939()
		{
			return StringTable.Cache[2939] ?? StringTable.DecodeString(2939, 72437, 7);
		}

		public static string StringAt2940()
		{
			return StringTable.Cache[2940] ?? StringTable.DecodeString(2940, 72444, 18);
		}

		public static string StringAt2941()
		{
			return StringTable.Cache[2941] ?? StringTable.DecodeString(2941, 72462, 7);
		}

		public static string StringAt2942()
		{
			return StringTable.Cache[2942] ?? StringTable.DecodeString(2942, 72469, 10);
		}

		public static string StringAt2943()
		{
			return StringTable.Cache[2943] ?? StringTable.DecodeString(2943, 72479, 7);
		}

		public static string StringAt2944()
		{
			return StringTable.Cache[2944] ?? StringTable.DecodeString(2944, 72486, 18);
		}

		public static string StringAt2945()
		{
			return StringTable.Cache[2945] ?? StringTable.DecodeString(2945, 72504, 7);
		}

		public static string StringAt2946()
		{
			return StringTable.Cache[2946] ?? StringTable.DecodeString(2946, 72511, 13);
		}

		public static string StringAt2947()
		{
			return StringTable.Cache[2947] ?? StringTable.DecodeString(2947, 72524, 7);
		}

		public static string StringAt2948()
		{
			return StringTable.Cache[2948] ?? StringTable.DecodeString(2948, 72531, 13);
		}

		public static string StringAt2949()
		{
			return StringTable.Cache[2949] ?? StringTable.DecodeString(2949, 72544, 7);
		}

		public static string StringAt2950()
		{
			return StringTable.Cache[2950] ?? StringTable.DecodeString(2950, 72551, 13);
		}

		public static string StringAt2951()
		{
			return StringTable.Cache[2951] ?? StringTable.DecodeString(2951, 72564, 7);
		}

		public static string StringAt2952()
		{
			return StringTable.Cache[2952] ?? StringTable.DecodeString(2952, 72571, 7);
		}

		public static string StringAt2953()
		{
			return StringTable.Cache[2953] ?? StringTable.DecodeString(2953, 72578, 7);
		}

		public static string StringAt2954()
		{
			return StringTable.Cache[2954] ?? StringTable.DecodeString(2954, 72585, 10);
		}

		public static string StringAt2955()
		{
			return StringTable.Cache[2955] ?? StringTable.DecodeString(2955, 72595, 7);
		}

		public static string StringAt2956()
		{
			return StringTable.Cache[2956] ?? StringTable.DecodeString(2956, 72602, 18);
		}

		public static string StringAt2957()
		{
			return StringTable.Cache[2957] ?? StringTable.DecodeString(2957, 72620, 7);
		}

		public static string StringAt2958()
		{
			return StringTable.Cache[2958] ?? StringTable.DecodeString(2958, 72627, 18);
		}

		public static string StringAt2959()
		{
			return StringTable.Cache[2959] ?? StringTable.DecodeString(2959, 72645, 7);
		}

		public static string StringAt2960()
		{
			return StringTable.Cache[2960] ?? StringTable.DecodeString(2960, 72652, 15);
		}

		public static string StringAt2961()
		{
			return StringTable.Cache[2961] ?? StringTable.DecodeString(2961, 72667, 7);
		}

		public static string StringAt2962()
		{
			return StringTable.Cache[2962] ?? StringTable.DecodeString(2962, 72674, 7);
		}

		public static string StringAt2963()
		{
			return StringTable.Cache[2963] ?? StringTable.DecodeString(2963, 72681, 7);
		}

		public static string StringAt2964()
		{
			return StringTable.Cache[2964] ?? StringTable.DecodeString(2964, 72688, 13);
		}

		public static string StringAt2965()
		{
			return StringTable.Cache[2965] ?? StringTable.DecodeString(2965, 72701, 7);
		}

		public static string StringAt2966()
		{
			return StringTable.Cache[2966] ?? StringTable.DecodeString(2966, 72708, 10);
		}

		public static string StringAt2967()
		{
			return StringTable.Cache[2967] ?? StringTable.DecodeString(2967, 72718, 7);
		}

		public static string StringAt2968()
		{
			return StringTable.Cache[2968] ?? StringTable.DecodeString(2968, 72725, 18);
		}

		public static string StringAt2969()
		{
			return StringTable.Cache[2969] ?? StringTable.DecodeString(2969, 72743, 7);
		}

		public static string StringAt2970()
		{
			return StringTable.Cache[2970] ?? StringTable.DecodeString(2970, 72750, 10);
		}

		public static string StringAt2971()
		{
			return StringTable.Cache[2971] ?? StringTable.DecodeString(2971, 72760, 7);
		}

		public static string StringAt2972()
		{
			return StringTable.Cache[2972] ?? StringTable.DecodeString(2972, 72767, 7);
		}

		public static string StringAt2973()
		{
			return StringTable.Cache[2973] ?? StringTable.DecodeString(2973, 72774, 7);
		}

		public static string StringAt2974()
		{
			return StringTable.Cache[2974] ?? StringTable.DecodeString(2974, 72781, 13);
		}

		public static string StringAt2975()
		{
			return StringTable.Cache[2975] ?? StringTable.DecodeString(2975, 72794, 7);
		}

		public static string StringAt2976()
		{
			return StringTable.Cache[2976] ?? StringTable.DecodeString(2976, 72801, 10);
		}

		public static string StringAt2977()
		{
			return StringTable.Cache[2977] ?? StringTable.DecodeString(2977, 72811, 7);
		}

		public static string StringAt2978()
		{
			return StringTable.Cache[2978] ?? StringTable.DecodeString(2978, 72818, 8);
		}

		public static string StringAt2979()
		{
			return StringTable.Cache[2979] ?? StringTable.DecodeString(2979, 72826, 7);
		}

		public static string StringAt2980()
		{
			return StringTable.Cache[2980] ?? StringTable.DecodeString(2980, 72833, 7);
		}

		public static string StringAt2981()
		{
			return StringTable.Cache[2981] ?? StringTable.DecodeString(2981, 72840, 13);
		}

		public static string StringAt2982()
		{
			return StringTable.Cache[2982] ?? StringTable.DecodeString(2982, 72853, 7);
		}

		public static string StringAt2983()
		{
			return StringTable.Cache[2983] ?? StringTable.DecodeString(2983, 72860, 15);
		}

		public static string StringAt2984()
		{
			return StringTable.Cache[2984] ?? StringTable.DecodeString(2984, 72875, 7);
		}

		public static string StringAt2985()
		{
			return StringTable.Cache[2985] ?? StringTable.DecodeString(2985, 72882, 7);
		}

		public static string StringAt2986()
		{
			return StringTable.Cache[2986] ?? StringTable.DecodeString(2986, 72889, 7);
		}

		public static string StringAt2987()
		{
			return StringTable.Cache[2987] ?? StringTable.DecodeString(2987, 72896, 7);
		}

		public static string StringAt2988()
		{
			return StringTable.Cache[2988] ?? StringTable.DecodeString(2988, 72903, 7);
		}

		public static string StringAt2989()
		{
			return StringTable.Cache[2989] ?? StringTable.DecodeString(2989, 72910, 15);
		}

		public static string StringAt2990()
		{
			return StringTable.Cache[2990] ?? StringTable.DecodeString(2990, 72925, 7);
		}

		public static string StringAt2991()
		{
			return StringTable.Cache[2991] ?? StringTable.DecodeString(2991, 72932, 10);
		}

		public static string StringAt2992()
		{
			return StringTable.Cache[2992] ?? StringTable.DecodeString(2992, 72942, 7);
		}

		public static string StringAt2993()
		{
			return StringTable.Cache[2993] ?? StringTable.DecodeString(2993, 72949, 8);
		}

		public static string StringAt2994()
		{
			return StringTable.Cache[2994] ?? StringTable.DecodeString(2994, 72957, 7);
		}

		public static string StringAt2995()
		{
			return StringTable.Cache[2995] ?? StringTable.DecodeString(2995, 72964, 10);
		}

		public static string StringAt2996()
		{
			return StringTable.Cache[2996] ?? StringTable.DecodeString(2996, 72974, 7);
		}

		public static string StringAt2997()
		{
			return StringTable.Cache[2997] ?? StringTable.DecodeString(2997, 72981, 15);
		}

		public static string StringAt2998()
		{
			return StringTable.Cache[2998] ?? StringTable.DecodeString(2998, 72996, 7);
		}

		public static string StringAt2999()
		{
			// 73003 + 27 = 73030, the second argument of StringAt3000.
			return StringTable.Cache[2999] ?? StringTable.DecodeString(2999, 73003, 27);
		}

		public static string StringAt3000()
		{
			return StringTable.Cache[3000] ?? StringTable.DecodeString(3000, 73030, 7);
		}

		public static string StringAt3001()
		{
			return StringTable.Cache[3001] ?? StringTable.DecodeString(3001, 73037, 8);
		}

		public static string StringAt3002()
		{
			return StringTable.Cache[3002] ?? StringTable.DecodeString(3002, 73045, 7);
		}

		public static string StringAt3003()
		{
			// 73052 + 19 = 73071, matching StringAt3004.
			return StringTable.Cache[3003] ?? StringTable.DecodeString(3003, 73052, 19);
		}

		public static string StringAt3004()
		{
			return StringTable.Cache[3004] ?? StringTable.DecodeString(3004, 73071, 7);
		}

		public static string StringAt3005()
		{
			return StringTable.Cache[3005] ?? StringTable.DecodeString(3005, 73078, 18);
		}

		public static string StringAt3006()
		{
			return StringTable.Cache[3006] ?? StringTable.DecodeString(3006, 73096, 7);
		}

		public static string StringAt3007()
		{
			return StringTable.Cache[3007] ?? StringTable.DecodeString(3007, 73103, 21);
		}

		public static string StringAt3008()
		{
			return StringTable.Cache[3008] ?? StringTable.DecodeString(3008, 73124, 7);
		}

		public static string StringAt3009()
		{
			return StringTable.Cache[3009] ?? StringTable.DecodeString(3009, 73131, 15);
		}

		public static string StringAt3010()
		{
			return StringTable.Cache[3010] ?? StringTable.DecodeString(3010, 73146, 7);
		}

		public static string StringAt3011()
		{
			return StringTable.Cache[3011] ?? StringTable.DecodeString(3011, 73153, 18);
		}

		public static string StringAt3012()
		{
			return StringTable.Cache[3012] ?? StringTable.DecodeString(3012, 73171, 7);
		}

		public static string StringAt3013()
		{
			return StringTable.Cache[3013] ?? StringTable.DecodeString(3013, 73178, 15);
		}

		public static string StringAt3014()
		{
			return StringTable.Cache[3014] ?? StringTable.DecodeString(3014, 73193, 7);
		}

		public static string StringAt3015()
		{
			return StringTable.Cache[3015] ?? StringTable.DecodeString(3015, 73200, 21);
		}

		public static string StringAt3016()
		{
			return StringTable.Cache[3016] ?? StringTable.DecodeString(3016, 73221, 7);
		}

		public static string StringAt3017()
		{
			return StringTable.Cache[3017] ?? StringTable.DecodeString(3017, 73228, 13);
		}

		public static string StringAt3018()
		{
			return StringTable.Cache[3018] ?? StringTable.DecodeString(3018, 73241, 7);
		}

		public static string StringAt3019()
		{
			return StringTable.Cache[3019] ?? StringTable.DecodeString(3019, 73248, 18);
		}

		public static string StringAt3020()
		{
			return StringTable.Cache[3020] ?? StringTable.DecodeString(3020, 73266, 7);
		}

		public static string StringAt3021()
		{
			return StringTable.Cache[3021] ?? StringTable.DecodeString(3021, 73273, 18);
		}

		public static string StringAt3022()
		{
			return StringTable.Cache[3022] ?? StringTable.DecodeString(3022, 73291, 7);
		}

		public static string StringAt3023()
		{
			return StringTable.Cache[3023] ?? StringTable.DecodeString(3023, 73298, 13);
		}

		public static string StringAt3024()
		{
			return StringTable.Cache[3024] ?? StringTable.DecodeString(3024, 73311, 7);
		}

		public static string StringAt3025()
		{
			return StringTable.Cache[3025] ?? StringTable.DecodeString(3025, 73318, 7);
		}

		public static string StringAt3026()
		{
			return StringTable.Cache[3026] ?? StringTable.DecodeString(3026, 73325, 7);
		}

		public static string StringAt3027()
		{
			return StringTable.Cache[3027] ?? StringTable.DecodeString(3027, 73332, 18);
		}

		public static string StringAt3028()
		{
			return StringTable.Cache[3028] ?? StringTable.DecodeString(3028, 73350, 7);
		}

		public static string StringAt3029()
		{
			return StringTable.Cache[3029] ?? StringTable.DecodeString(3029, 73357, 13);
		}

		public static string StringAt3030()
		{
			return StringTable.Cache[3030] ?? StringTable.DecodeString(3030, 73370, 7);
		}

		public static string StringAt3031()
		{
			return StringTable.Cache[3031] ?? StringTable.DecodeString(3031, 73377, 13);
		}

		public static string StringAt3032()
		{
			return StringTable.Cache[3032] ?? StringTable.DecodeString(3032, 73390, 7);
		}

		public static string StringAt3033()
		{
			return StringTable.Cache[3033] ?? StringTable.DecodeString(3033, 73397, 18);
		}

		public static string StringAt3034()
		{
			return StringTable.Cache[3034] ?? StringTable.DecodeString(3034, 73415, 7);
		}

		public static string StringAt3035()
		{
			// 73422 + 24 = 73446, the start of StringAt3036.
			return StringTable.Cache[3035] ?? StringTable.DecodeString(3035, 73422, 24);
		}

		public static string StringAt3036()
		{
			return StringTable.Cache[3036] ?? StringTable.DecodeString(3036, 73446, 7);
		}

		public static string StringAt3037()
		{
			return StringTable.Cache[3037] ?? StringTable.DecodeString(3037, 73453, 13);
		}

		public static string StringAt3038()
		{
			return StringTable.Cache[3038] ?? StringTable.DecodeString(3038, 73466, 7);
		}

		public static string StringAt3039()
		{
			return StringTable.Cache[3039] ?? StringTable.DecodeString(3039, 73473, 21);
		}

		public static string StringAt3040()
		{
			return StringTable.Cache[3040] ?? StringTable.DecodeString(3040, 73494, 7);
		}

		public static string StringAt3041()
		{
			return StringTable.Cache[3041] ?? StringTable.DecodeString(3041, 73501, 13);
		}

		public static string StringAt3042()
		{
			return StringTable.Cache[3042] ?? StringTable.DecodeString(3042, 73514, 7);
		}

		public static string StringAt3043()
		{
			return StringTable.Cache[3043] ?? StringTable.DecodeString(3043, 73521, 7);
		}

		public static string StringAt3044()
		{
			return StringTable.Cache[3044] ?? StringTable.DecodeString(3044, 73528, 7);
		}

		public static string StringAt3045()
		{
			return StringTable.Cache[3045] ?? StringTable.DecodeString(3045, 73535, 8);
		}

		public static string StringAt3046()
		{
			return StringTable.Cache[3046] ?? StringTable.DecodeString(3046, 73543, 7);
		}

		public static string StringAt3047()
		{
			return StringTable.Cache[3047] ?? StringTable.DecodeString(3047, 73550, 13);
		}

		public static string StringAt3048()
		{
			return StringTable.Cache[3048] ?? StringTable.DecodeString(3048, 73563, 7);
		}

		public static string StringAt3049()
		{
			return StringTable.Cache[3049] ?? StringTable.DecodeString(3049, 73570, 24);
		}

		public static string StringAt3050()
		{
			return StringTable.Cache[3050] ?? StringTable.DecodeString(3050, 73594, 7);
		}

		public static string StringAt3051()
		{
			return StringTable.Cache[3051] ?? StringTable.DecodeString(3051, 73601, 21);
		}

		public static string StringAt3052()
		{
			return StringTable.Cache[3052] ?? StringTable.DecodeString(3052, 73622, 7);
		}

		public static string StringAt3053()
		{
			return StringTable.Cache[3053] ?? StringTable.DecodeString(3053, 73629, 10);
		}

		public static string StringAt3054()
		{
			return StringTable.Cache[3054] ?? StringTable.DecodeString(3054, 73639, 7);
		}

		public static string StringAt3055()
		{
			return StringTable.Cache[3055] ?? StringTable.DecodeString(3055, 73646, 15);
		}

		public static string StringAt3056()
		{
			return StringTable.Cache[3056] ?? StringTable.DecodeString(3056, 73661, 7);
		}

		public static string StringAt3057()
		{
			// 73668 + 27 = 73695, the start of StringAt3058.
			return StringTable.Cache[3057] ?? StringTable.DecodeString(3057, 73668, 27);
		}

		public static string StringAt3058()
		{
			return StringTable.Cache[3058] ?? StringTable.DecodeString(3058, 73695, 7);
		}

		public static string StringAt3059()
		{
			return StringTable.Cache[3059] ?? StringTable.DecodeString(3059, 73702, 13);
		}

		public static string StringAt3060()
		{
			return StringTable.Cache[3060] ?? StringTable.DecodeString(3060, 73715, 7);
		}

		public static string StringAt3061()
		{
			return StringTable.Cache[3061] ?? StringTable.DecodeString(3061, 73722, 21);
		}

		public static string StringAt3062()
		{
			return StringTable.Cache[3062] ?? StringTable.DecodeString(3062, 73743, 7);
		}

		public static string StringAt3063()
		{
			return StringTable.Cache[3063] ?? StringTable.DecodeString(3063, 73750, 18);
		}

		public static string StringAt3064()
		{
			return StringTable.Cache[3064] ?? StringTable.DecodeString(3064, 73768, 7);
		}

		public static string StringAt3065()
		{
			return StringTable.Cache[3065] ?? StringTable.DecodeString(3065, 73775, 15);
		}

		public static string StringAt3066()
		{
			return StringTable.Cache[3066] ?? StringTable.DecodeString(3066, 73790, 7);
		}

		public static string StringAt3067()
		{
			return StringTable.Cache[3067] ?? StringTable.DecodeString(3067, 73797, 15);
		}

		public static string StringAt3068()
		{
			return StringTable.Cache[3068] ?? StringTable.DecodeString(3068, 73812, 7);
		}

		public static string StringAt3069()
		{
			return StringTable.Cache[3069] ?? StringTable.DecodeString(3069, 73819, 13);
		}

		public static string StringAt3070()
		{
			return StringTable.Cache[3070] ?? StringTable.DecodeString(3070, 73832, 7);
		}

		public static string StringAt3071()
		{
			return StringTable.Cache[3071] ?? StringTable.DecodeString(3071, 73839, 21);
		}

		public static string StringAt3072()
		{
			return StringTable.Cache[3072] ?? StringTable.DecodeString(3072, 73860, 7);
		}

		public static string StringAt3073()
		{
			return StringTable.Cache[3073] ?? StringTable.DecodeString(3073, 73867, 15);
		}

		public static string StringAt3074()
		{
			return StringTable.Cache[3074] ?? StringTable.DecodeString(3074, 73882, 7);
		}

		public static string StringAt3075()
		{
			return StringTable.Cache[3075] ?? StringTable.DecodeString(3075, 73889, 13);
		}

		public static string StringAt3076()
		{
			return StringTable.Cache[3076] ?? StringTable.DecodeString(3076, 73902, 7);
		}

		public static string StringAt3077()
		{
			return StringTable.Cache[3077] ?? StringTable.DecodeString(3077, 73909, 13);
		}

		public static string StringAt3078()
		{
			return StringTable.Cache[3078] ?? StringTable.DecodeString(3078, 73922, 7);
		}

		public static string StringAt3079()
		{
			return StringTable.Cache[3079] ?? StringTable.DecodeString(3079, 73929, 10);
		}

		public static string StringAt3080()
		{
			return StringTable.Cache[3080] ?? StringTable.DecodeString(3080, 73939, 7);
		}

		public static string StringAt3081()
		{
			return StringTable.Cache[3081] ?? StringTable.DecodeString(3081, 73946, 10);
		}

		public static string StringAt3082()
		{
			return StringTable.Cache[3082] ?? StringTable.DecodeString(3082, 73956, 7);
		}

		public static string StringAt3083()
		{
			return StringTable.Cache[3083] ?? StringTable.DecodeString(3083, 73963, 13);
		}

		public static string StringAt3084()
		{
			return StringTable.Cache[3084] ?? StringTable.DecodeString(3084, 73976, 7);
		}

		public static string StringAt3085()
		{
			return StringTable.Cache[3085] ?? StringTable.DecodeString(3085, 73983, 8);
		}

		public static string StringAt3086()
		{
			return StringTable.Cache[3086] ?? StringTable.DecodeString(3086, 73991, 7);
		}

		public static string StringAt3087()
		{
			return StringTable.Cache[3087] ?? StringTable.DecodeString(3087, 73998, 13);
		}

		public static string StringAt3088()
		{
			return StringTable.Cache[3088] ?? StringTable.DecodeString(3088, 74011, 7);
		}

		public static string StringAt3089()
		{
			return StringTable.Cache[3089] ?? StringTable.DecodeString(3089, 74018, 10);
		}

		public static string StringAt3090()
		{
			return StringTable.Cache[3090] ?? StringTable.DecodeString(3090, 74028, 7);
		}

		public static string StringAt3091()
		{
			return StringTable.Cache[3091] ?? StringTable.DecodeString(3091, 74035, 7);
		}

		public static string StringAt3092()
		{
			return StringTable.Cache[3092] ?? StringTable.DecodeString(3092, 74042, 7);
		}

		public static string StringAt3093()
		{
			return StringTable.Cache[3093] ?? StringTable.DecodeString(3093, 74049, 13);
		}

		public static string StringAt3094()
		{
			return StringTable.Cache[3094] ?? StringTable.DecodeString(3094, 74062, 7);
		}

		public static string StringAt3095()
		{
			return StringTable.Cache[3095] ?? StringTable.DecodeString(3095, 74069, 7);
		}

		public static string StringAt3096()
		{
			return StringTable.Cache[3096] ?? StringTable.DecodeString(3096, 74076, 7);
		}

		public static string StringAt3097()
		{
			return StringTable.Cache[3097] ?? StringTable.DecodeString(3097, 74083, 21);
		}

		public static string StringAt3098()
		{
			return StringTable.Cache[3098] ?? StringTable.DecodeString(3098, 74104, 7);
		}

		public static string StringAt3099()
		{
			return StringTable.Cache[3099] ?? StringTable.DecodeString(3099, 74111, 8);
		}

		public static string StringAt3100()
		{
			return StringTable.Cache[3100] ?? StringTable.DecodeString(3100, 74119, 7);
		}

		public static string StringAt3101()
		{
			return StringTable.Cache[3101] ?? StringTable.DecodeString(3101, 74126, 15);
		}

		public static string StringAt3102()
		{
			return StringTable.Cache[3102] ?? StringTable.DecodeString(3102, 74141, 7);
		}

		public static string StringAt3103()
		{
			return StringTable.Cache[3103] ?? StringTable.DecodeString(3103, 74148, 15);
		}

		public static string StringAt3104()
		{
			return StringTable.Cache[3104] ?? StringTable.DecodeString(3104, 74163, 7);
		}

		public static string StringAt3105()
		{
			return StringTable.Cache[3105] ?? StringTable.DecodeString(3105, 74170, 8);
		}

		public static string StringAt3106()
		{
			return StringTable.Cache[3106] ?? StringTable.DecodeString(3106, 74178, 7);
		}

		public static string StringAt3107()
		{
			return StringTable.Cache[3107] ?? StringTable.DecodeString(3107, 74185, 13);
		}

		public static string StringAt3108()
		{
			return StringTable.Cache[3108] ?? StringTable.DecodeString(3108, 74198, 7);
		}

		public static string StringAt3109()
		{
			return StringTable.Cache[3109] ?? StringTable.DecodeString(3109, 74205, 10);
		}

		public static string StringAt3110()
		{
			return StringTable.Cache[3110] ?? StringTable.DecodeString(3110, 74215, 7);
		}

		public static string StringAt3111()
		{
			// 74222 + 19 = 74241, matching StringAt3112.
			return StringTable.Cache[3111] ?? StringTable.DecodeString(3111, 74222, 19);
		}

		public static string StringAt3112()
		{
			return StringTable.Cache[3112] ?? StringTable.DecodeString(3112, 74241, 7);
		}

		public static string StringAt3113()
		{
			return StringTable.Cache[3113] ?? StringTable.DecodeString(3113, 74248, 18);
		}

		public static string StringAt3114()
		{
			return StringTable.Cache[3114] ?? StringTable.DecodeString(3114, 74266, 7);
		}

		public static string StringAt3115()
		{
			return StringTable.Cache[3115] ?? StringTable.DecodeString(3115, 74273, 18);
		}

		public static string StringAt3116()
		{
			return StringTable.Cache[3116] ?? StringTable.DecodeString(3116, 74291, 7);
		}

		public static string StringAt3117()
		{
			return StringTable.Cache[3117] ?? StringTable.DecodeString(3117, 74298, 21);
		}

		public static string StringAt3118()
		{
			return StringTable.Cache[3118] ?? StringTable.DecodeString(3118, 74319, 7);
		}

		public static string StringAt3119()
		{
			// 74326 + 24 = 74350, which is where StringAt3120 begins.
			return StringTable.Cache[3119] ?? StringTable.DecodeString(3119, 74326, 24);
		}

		public static string StringAt3120()
		{
			return StringTable.Cache[3120] ?? StringTable.DecodeString(3120, 74350, 7);
		}

		public static string StringAt3121()
		{
			return StringTable.Cache[3121] ?? StringTable.DecodeString(3121, 74357, 18);
		}

		public static string StringAt3122()
		{
			return StringTable.Cache[3122] ?? StringTable.DecodeString(3122, 74375, 7);
		}

		public static string StringAt3123()
		{
			return StringTable.Cache[3123] ?? StringTable.DecodeString(3123, 74382, 18);
		}

		public static string StringAt3124()
		{
			return StringTable.Cache[3124] ?? StringTable.DecodeString(3124, 74400, 7);
		}

		public static string StringAt3125()
		{
			return StringTable.Cache[3125] ?? StringTable.DecodeString(3125, 74407, 10);
		}

		public static string StringAt3126()
		{
			return StringTable.Cache[3126] ?? StringTable.DecodeString(3126, 74417, 7);
		}

		public static string StringAt3127()
		{
			return StringTable.Cache[3127] ?? StringTable.DecodeString(3127, 74424, 19);
		}

		public static string StringAt3128()
		{
			return StringTable.Cache[3128] ?? StringTable.DecodeString(3128, 74443, 7);
		}

		public static string StringAt3129()
		{
			return StringTable.Cache[3129] ?? StringTable.DecodeString(3129, 74450, 8);
		}

		public static string StringAt3130()
		{
			return StringTable.Cache[3130] ?? StringTable.DecodeString(3130, 74458, 7);
		}

		public static string StringAt3131()
		{
			return StringTable.Cache[3131] ?? StringTable.DecodeString(3131, 74465, 7);
		}

		public static string StringAt3132()
		{
			return StringTable.Cache[3132] ?? StringTable.DecodeString(3132, 74472, 7);
		}

		public static string StringAt3133()
		{
			return StringTable.Cache[3133] ?? StringTable.DecodeString(3133, 74479, 18);
		}

		public static string StringAt3134()
		{
			return StringTable.Cache[3134] ?? StringTable.DecodeString(3134, 74497, 7);
		}

		public static string StringAt3135()
		{
			return StringTable.Cache[3135] ?? StringTable.DecodeString(3135, 74504, 13);
		}

		public static string StringAt3136()
		{
			return StringTable.Cache[3136] ?? StringTable.DecodeString(3136, 74517, 7);
		}

		public static string StringAt3137()
		{
			return StringTable.Cache[3137] ?? StringTable.DecodeString(3137, 74524, 18);
		}

		public static string StringAt3138()
		{
			return StringTable.Cache[3138] ?? StringTable.DecodeString(3138, 74542, 7);
		}

		public static string StringAt3139()
		{
			return StringTable.Cache[3139] ?? StringTable.DecodeString(3139, 74549, 7);
		}

		public static string StringAt3140()
		{
			return StringTable.Cache[3140] ?? StringTable.DecodeString(3140, 74556, 7);
		}

		public static string StringAt3141()
		{
			// 74563 + 27 = 74590. Every entry from StringAt3142 to the end of this part sits after
			// this one in the chain.
			return StringTable.Cache[3141] ?? StringTable.DecodeString(3141, 74563, 27);
		}

		public static string StringAt3142()
		{
			return StringTable.Cache[3142] ?? StringTable.DecodeString(3142, 74590, 7);
		}

		public static string StringAt3143()
		{
			return StringTable.Cache[3143] ?? StringTable.DecodeString(3143, 74597, 7);
		}

		public static string StringAt3144()
		{
			return StringTable.Cache[3144] ?? StringTable.DecodeString(3144, 74604, 7);
		}

		public static string StringAt3145()
		{
			return StringTable.Cache[3145] ?? StringTable.DecodeString(3145, 74611, 7);
		}

		public static string StringAt3146()
		{
			return StringTable.Cache[3146] ?? StringTable.DecodeString(3146, 74618, 7);
		}

		public static string StringAt3147()
		{
			return StringTable.Cache[3147] ?? StringTable.DecodeString(3147, 74625, 10);
		}

		public static string StringAt3148()
		{
			return StringTable.Cache[3148] ?? StringTable.DecodeString(3148, 74635, 7);
		}

		public static string StringAt3149()
		{
			return StringTable.Cache[3149] ?? StringTable.DecodeString(3149, 74642, 13);
		}

		public static string StringAt3150()
		{
			return StringTable.Cache[3150] ?? StringTable.DecodeString(3150, 74655, 7);
		}

		public static string StringAt3151()
		{
			return StringTable.Cache[3151] ?? StringTable.DecodeString(3151, 74662, 7);
		}

		public static string StringAt3152()
		{
			return StringTable.Cache[3152] ?? StringTable.DecodeString(3152, 74669, 7);
		}

		public static string StringAt3153()
		{
			return StringTable.Cache[3153] ?? StringTable.DecodeString(3153, 74676, 15);
		}

		public static string StringAt3154()
		{
			return StringTable.Cache[3154] ?? StringTable.DecodeString(3154, 74691, 7);
		}

		public static string StringAt3155()
		{
			return StringTable.Cache[3155] ?? StringTable.DecodeString(3155, 74698, 7);
		}

		public static string StringAt3156()
		{
			return StringTable.Cache[3156] ?? StringTable.DecodeString(3156, 74705, 7);
		}

		public static string StringAt3157()
		{
			return StringTable.Cache[3157] ?? StringTable.DecodeString(3157, 74712, 10);
		}

		public static string StringAt3158()
		{
			return StringTable.Cache[3158] ?? StringTable.DecodeString(3158, 74722, 7);
		}

		public static string StringAt3159()
		{
			return StringTable.Cache[3159] ?? StringTable.DecodeString(3159, 74729, 7);
		}

		public static string StringAt3160()
		{
			return StringTable.Cache[3160] ?? StringTable.DecodeString(3160, 74736, 7);
		}

		public static string StringAt3161()
		{
			return StringTable.Cache[3161] ?? StringTable.DecodeString(3161, 74743, 21);
		}

		public static string StringAt3162()
		{
			return StringTable.Cache[3162] ?? StringTable.DecodeString(3162, 74764, 7);
		}

		public static string StringAt3163()
		{
			// 74771 + 24 = 74795, the start of StringAt3164.
			return StringTable.Cache[3163] ?? StringTable.DecodeString(3163, 74771, 24);
		}

		public static string StringAt3164()
		{
			return StringTable.Cache[3164] ?? StringTable.DecodeString(3164, 74795, 7);
		}

		public static string StringAt3165()
		{
			return StringTable.Cache[3165] ?? StringTable.DecodeString(3165, 74802, 18);
		}

		public static string StringAt3166()
		{
			return StringTable.Cache[3166] ?? StringTable.DecodeString(3166, 74820, 7);
		}

		public static string StringAt3167()
		{
			return StringTable.Cache[3167] ?? StringTable.DecodeString(3167, 74827, 7);
		}

		public static string StringAt3168()
		{
			return StringTable.Cache[3168] ?? StringTable.DecodeString(3168, 74834, 7);
		}

		public static string StringAt3169()
		{
			return StringTable.Cache[3169] ?? StringTable.DecodeString(3169, 74841, 8);
		}

		public static string StringAt3170()
		{
			return StringTable.Cache[3170] ?? StringTable.DecodeString(3170, 74849, 7);
		}

		public static string StringAt3171()
		{
			return StringTable.Cache[3171] ?? StringTable.DecodeString(3171, 74856, 7);
		}

		public static string StringAt3172()
		{
			return StringTable.Cache[3172] ?? StringTable.DecodeString(3172, 74863, 7);
		}

		public static string StringAt3173()
		{
			return StringTable.Cache[3173] ?? StringTable.DecodeString(3173, 74870, 10);
		}

		public static string StringAt3174()
		{
			return StringTable.Cache[3174] ?? StringTable.DecodeString(3174, 74880, 7);
		}

		public static string StringAt3175()
		{
			return StringTable.Cache[3175] ?? StringTable.DecodeString(3175, 74887, 18);
		}

		public static string StringAt3176()
		{
			return StringTable.Cache[3176] ?? StringTable.DecodeString(3176, 74905, 7);
		}

		public static string StringAt3177()
		{
			return StringTable.Cache[3177] ?? StringTable.DecodeString(3177, 74912, 7);
		}

		public static string StringAt3178()
		{
			return StringTable.Cache[3178] ?? StringTable.DecodeString(3178, 74919, 7);
		}

		public static string StringAt3179()
		{
			return StringTable.Cache[3179] ?? StringTable.DecodeString(3179, 74926, 10);
		}

		public static string StringAt3180()
		{
			return StringTable.Cache[3180] ?? StringTable.DecodeString(3180, 74936, 7);
		}

		public static string StringAt3181()
		{
			return StringTable.Cache[3181] ?? StringTable.DecodeString(3181, 74943, 7);
		}

		public static string StringAt3182()
		{
			return StringTable.Cache[3182] ?? StringTable.DecodeString(3182, 74950, 7);
		}

		public static string StringAt3183()
		{
			return StringTable.Cache[3183] ?? StringTable.DecodeString(3183, 74957, 7);
		}

		public static string StringAt3184()
		{
			return StringTable.Cache[3184] ?? StringTable.DecodeString(3184, 74964, 7);
		}

		public static string StringAt3185()
		{
			return StringTable.Cache[3185] ?? StringTable.DecodeString(3185, 74971, 7);
		}

		public static string StringAt3186()
		{
			return StringTable.Cache[3186] ?? StringTable.DecodeString(3186, 74978, 7);
		}

		public static string StringAt3187()
		{
			return StringTable.Cache[3187] ?? StringTable.DecodeString(3187, 74985, 8);
		}

		public static string StringAt3188()
		{
			return StringTable.Cache[3188] ?? StringTable.DecodeString(3188, 74993, 7);
		}

		public static string StringAt3189()
		{
			return StringTable.Cache[3189] ?? StringTable.DecodeString(3189, 75000, 10);
		}

		public static string StringAt3190()
		{
			return StringTable.Cache[3190] ?? StringTable.DecodeString(3190, 75010, 7);
		}

		public static string StringAt3191()
		{
			return StringTable.Cache[3191] ?? StringTable.DecodeString(3191, 75017, 13);
		}

		public static string StringAt3192()
		{
			return StringTable.Cache[3192] ?? StringTable.DecodeString(3192, 75030, 7);
		}

		public static string StringAt3193()
		{
			return StringTable.Cache[3193] ?? StringTable.DecodeString(3193, 75037, 13);
		}

		public static string StringAt3194()
		{
			return StringTable.Cache[3194] ?? StringTable.DecodeString(3194, 75050, 7);
		}

		public static string StringAt3195()
		{
			return StringTable.Cache[3195] ?? StringTable.DecodeString(3195, 75057, 10);
		}

		public static string StringAt3196()
		{
			return StringTable.Cache[3196] ?? StringTable.DecodeString(3196, 75067, 7);
		}

		public static string StringAt3197()
		{
			return StringTable.Cache[3197] ?? StringTable.DecodeString(3197, 75074, 7);
		}

		public static string StringAt3198()
		{
			return StringTable.Cache[3198] ?? StringTable.DecodeString(3198, 75081, 7);
		}

		public static string StringAt3199()
		{
			return StringTable.Cache[3199] ?? StringTable.DecodeString(3199, 75088, 7);
		}

		public static string StringAt3200()
		{
			return StringTable.Cache[3200] ?? StringTable.DecodeString(3200, 75095, 7);
		}

		public static string StringAt3201()
		{
			// A third argument of 8 interrupts the 7s here. 75102 + 8 = 75110, the start of
			// StringAt3202.
			return StringTable.Cache[3201] ?? StringTable.DecodeString(3201, 75102, 8);
		}

		public static string StringAt3202()
		{
			// StringAt3202 through StringAt3210 each take 7. Their second arguments therefore step
			// 75110, 75117, 75124 and on up to 75166, and StringAt3211 starts at 75166 + 7 =
			// 75173.
			return StringTable.Cache[3202] ?? StringTable.DecodeString(3202, 75110, 7);
		}

		public static string StringAt3203()
		{
			return StringTable.Cache[3203] ?? StringTable.DecodeString(3203, 75117, 7);
		}

		public static string StringAt3204()
		{
			return StringTable.Cache[3204] ?? StringTable.DecodeString(3204, 75124, 7);
		}

		public static string StringAt3205()
		{
			return StringTable.Cache[3205] ?? StringTable.DecodeString(3205, 75131, 7);
		}

		public static string StringAt3206()
		{
			return StringTable.Cache[3206] ?? StringTable.DecodeString(3206, 75138, 7);
		}

		public static string StringAt3207()
		{
			return StringTable.Cache[3207] ?? StringTable.DecodeString(3207, 75145, 7);
		}

		public static string StringAt3208()
		{
			return StringTable.Cache[3208] ?? StringTable.DecodeString(3208, 75152, 7);
		}

		public static string StringAt3209()
		{
			return StringTable.Cache[3209] ?? StringTable.DecodeString(3209, 75159, 7);
		}

		public static string StringAt3210()
		{
			return StringTable.Cache[3210] ?? StringTable.DecodeString(3210, 75166, 7);
		}

		public static string StringAt3211()
		{
			return StringTable.Cache[3211] ?? StringTable.DecodeString(3211, 75173, 10);
		}

		public static string StringAt3212()
		{
			return StringTable.Cache[3212] ?? StringTable.DecodeString(3212, 75183, 7);
		}

		public static string StringAt3213()
		{
			return StringTable.Cache[3213] ?? StringTable.DecodeString(3213, 75190, 13);
		}

		public static string StringAt3214()
		{
			return StringTable.Cache[3214] ?? StringTable.DecodeString(3214, 75203, 7);
		}

		public static string StringAt3215()
		{
			return StringTable.Cache[3215] ?? StringTable.DecodeString(3215, 75210, 15);
		}

		public static string StringAt3216()
		{
			return StringTable.Cache[3216] ?? StringTable.DecodeString(3216, 75225, 7);
		}

		public static string StringAt3217()
		{
			return StringTable.Cache[3217] ?? StringTable.DecodeString(3217, 75232, 7);
		}

		public static string StringAt3218()
		{
			return StringTable.Cache[3218] ?? StringTable.DecodeString(3218, 75239, 7);
		}

		public static string StringAt3219()
		{
			return StringTable.Cache[3219] ?? StringTable.DecodeString(3219, 75246, 8);
		}

		public static string StringAt3220()
		{
			return StringTable.Cache[3220] ?? StringTable.DecodeString(3220, 75254, 7);
		}

		public static string StringAt3221()
		{
			return StringTable.Cache[3221] ?? StringTable.DecodeString(3221, 75261, 7);
		}

		public static string StringAt3222()
		{
			return StringTable.Cache[3222] ?? StringTable.DecodeString(3222, 75268, 7);
		}

		public static string StringAt3223()
		{
			return StringTable.Cache[3223] ?? StringTable.DecodeString(3223, 75275, 10);
		}

		public static string StringAt3224()
		{
			// This is the last entry of this part, and 75285 + 7 = 75292 closes the chain that
			// began at 71381. The chain spans 75292 − 71381 = 3911 across the 393 entries from
			// 2832 through 3224. An entry placed after this one in the same chain would start at
			// 75292.
			return StringTable.Cache[3224] ?? StringTable.DecodeString(3224, 75285, 7);
		}
	}
}
