using System.Security.Cryptography;

namespace App.Resources
{
	internal partial class StringTable
	{
		/// <summary>
		/// Returns text number 3618. The cached copy is used whenever its slot is non-null, and
		/// DecodeAndCache runs only when the slot is null. Because the test is "??", an entry whose
		/// slot is still null after a call is not treated as cached, so every later call goes to
		/// DecodeAndCache again. The first argument always matches both the number in the
		/// accessor's name and the StringCache index read on the left. A copied accessor must have
		/// all three changed together, or it will read one slot while DecodeAndCache receives a
		/// different number. The accessors in this file run from 3618 to 4008 with no gaps or
		/// repeats, 391 in all.
		/// </summary>
		public static string CachedText3618() => StringCache[3618] ?? DecodeAndCache(3618,65815,10);

		/// <summary>
		/// The second arguments form an unbroken chain. Each one equals the previous call's second
		/// argument plus that call's third argument. Here 65815 + 10 = 65825, and the next call
		/// gets 65825 + 7 = 65832. If any third argument changes, every later second argument in
		/// the file must shift by the same amount, or the chain no longer holds.
		/// </summary>
		public static string CachedText3619() => StringCache[3619] ?? DecodeAndCache(3619,65825,7);

		/// <summary>
		/// The third arguments here are 7, 8, 10, 13, 15, 18, 19, 21 or 24. This one is 13, so the
		/// following call starts at 65832 + 13 = 65845.
		/// </summary>
		public static string CachedText3620() => StringCache[3620] ?? DecodeAndCache(3620,65832,13);

		public static string CachedText3621() => StringCache[3621] ?? DecodeAndCache(3621,65845,7);

		public static string CachedText3622() => StringCache[3622] ?? DecodeAndCache(3622,65852,7);

		public static string CachedText3623() => StringCache[3623] ?? DecodeAndCache(3623,65859,7);

		public static string CachedText3624() => StringCache[3624] ?? DecodeAndCache(3624,65866,10);

		public static string CachedText3625() => StringCache[3625] ?? DecodeAndCache(3625,65876,7);

		public static string CachedText3626() => StringCache[3626] ?? DecodeAndCache(3626,65883,13);

		public static string CachedText3627() => StringCache[3627] ?? DecodeAndCache(3627,65896,7);

		public static string CachedText3628() => StringCache[3628] ?? DecodeAndCache(3628,65903,7);

		public static string CachedText3629() => StringCache[3629] ?? DecodeAndCache(3629,65910,7);

		public static string CachedText3630() => StringCache[3630] ?? DecodeAndCache(3630,65917,13);

		public static string CachedText3631() => StringCache[3631] ?? DecodeAndCache(3631,65930,7);

		public static string CachedText3632() => StringCache[3632] ?? DecodeAndCache(3632,65937,7);

		public static string CachedText3633() => StringCache[3633] ?? DecodeAndCache(3633,65944,7);

		public static string CachedText3634() => StringCache[3634] ?? DecodeAndCache(3634,65951,10);

		public static string CachedText3635() => StringCache[3635] ?? DecodeAndCache(3635,65961,7);

		/// <summary>
		/// With a third argument of 15, the next entry starts at 65968 + 15 = 65983.
		/// </summary>
		public static string CachedText3636() => StringCache[3636] ?? DecodeAndCache(3636,65968,15);

		public static string CachedText3637() => StringCache[3637] ?? DecodeAndCache(3637,65983,7);

		public static string CachedText3638() => StringCache[3638] ?? DecodeAndCache(3638,65990,7);

		public static string CachedText3639() => StringCache[3639] ?? DecodeAndCache(3639,65997,7);

		/// <summary>
		/// An 18 here moves the next entry to 66004 + 18 = 66022. The entries on either side still
		/// use 7, so the chain absorbs the jump only at this point.
		/// </summary>
		public static string CachedText3640() => StringCache[3640] ?? DecodeAndCache(3640,66004,18);

		public static string CachedText3641() => StringCache[3641] ?? DecodeAndCache(3641,66022,7);

		public static string CachedText3642() => StringCache[3642] ?? DecodeAndCache(3642,66029,7);

		public static string CachedText3643() => StringCache[3643] ?? DecodeAndCache(3643,66036,7);

		/// <summary>
		/// An 8 advances the chain by one more than the usual 7: 66043 + 8 = 66051.
		/// </summary>
		public static string CachedText3644() => StringCache[3644] ?? DecodeAndCache(3644,66043,8);

		public static string CachedText3645() => StringCache[3645] ?? DecodeAndCache(3645,66051,7);

		public static string CachedText3646() => StringCache[3646] ?? DecodeAndCache(3646,66058,10);

		public static string CachedText3647() => StringCache[3647] ?? DecodeAndCache(3647,66068,7);

		public static string CachedText3648() => StringCache[3648] ?? DecodeAndCache(3648,66075,15);

		public static string CachedText3649() => StringCache[3649] ?? DecodeAndCache(3649,66090,7);

		public static string CachedText3650() => StringCache[3650] ?? DecodeAndCache(3650,66097,7);

		public static string CachedText3651() => StringCache[3651] ?? DecodeAndCache(3651,66104,7);

		public static string CachedText3652() => StringCache[3652] ?? DecodeAndCache(3652,66111,7);

		public static string CachedText3653() => StringCache[3653] ?? DecodeAndCache(3653,66118,7);

		public static string CachedText3654() => StringCache[3654] ?? DecodeAndCache(3654,66125,7);

		public static string CachedText3655() => StringCache[3655] ?? DecodeAndCache(3655,66132,8);

		public static string CachedText3656() => StringCache[3656] ?? DecodeAndCache(3656,66140,7);

		public static string CachedText3657() => StringCache[3657] ?? DecodeAndCache(3657,66147,13);

		public static string CachedText3658() => StringCache[3658] ?? DecodeAndCache(3658,66160,7);

		public static string CachedText3659() => StringCache[3659] ?? DecodeAndCache(3659,66167,8);

		public static string CachedText3660() => StringCache[3660] ?? DecodeAndCache(3660,66175,7);

		public static string CachedText3661() => StringCache[3661] ?? DecodeAndCache(3661,66182,8);

		public static string CachedText3662() => StringCache[3662] ?? DecodeAndCache(3662,66190,7);

		/// <summary>
		/// One of the four entries in this file with a third argument of 24, the largest here. The
		/// next entry starts at 66197 + 24 = 66221.
		/// </summary>
		public static string CachedText3663() => StringCache[3663] ?? DecodeAndCache(3663,66197,24);

		public static string CachedText3664() => StringCache[3664] ?? DecodeAndCache(3664,66221,7);

		public static string CachedText3665() => StringCache[3665] ?? DecodeAndCache(3665,66228,10);

		public static string CachedText3666() => StringCache[3666] ?? DecodeAndCache(3666,66238,7);

		public static string CachedText3667() => StringCache[3667] ?? DecodeAndCache(3667,66245,7);

		public static string CachedText3668() => StringCache[3668] ?? DecodeAndCache(3668,66252,7);

		public static string CachedText3669() => StringCache[3669] ?? DecodeAndCache(3669,66259,15);

		public static string CachedText3670() => StringCache[3670] ?? DecodeAndCache(3670,66274,7);

		public static string CachedText3671() => StringCache[3671] ?? DecodeAndCache(3671,66281,18);

		public static string CachedText3672() => StringCache[3672] ?? DecodeAndCache(3672,66299,7);

		public static string CachedText3673() => StringCache[3673] ?? DecodeAndCache(3673,66306,7);

		public static string CachedText3674() => StringCache[3674] ?? DecodeAndCache(3674,66313,7);

		public static string CachedText3675() => StringCache[3675] ?? DecodeAndCache(3675,66320,15);

		public static string CachedText3676() => StringCache[3676] ?? DecodeAndCache(3676,66335,7);

		public static string CachedText3677() => StringCache[3677] ?? DecodeAndCache(3677,66342,18);

		public static string CachedText3678() => StringCache[3678] ?? DecodeAndCache(3678,66360,7);

		public static string CachedText3679() => StringCache[3679] ?? DecodeAndCache(3679,66367,13);

		public static string CachedText3680() => StringCache[3680] ?? DecodeAndCache(3680,66380,7);

		public static string CachedText3681() => StringCache[3681] ?? DecodeAndCache(3681,66387,13);

		public static string CachedText3682() => StringCache[3682] ?? DecodeAndCache(3682,66400,7);

		public static string CachedText3683() => StringCache[3683] ?? DecodeAndCache(3683,66407,10);

		public static string CachedText3684() => StringCache[3684] ?? DecodeAndCache(3684,66417,7);

		public static string CachedText3685() => StringCache[3685] ?? DecodeAndCache(3685,66424,13);

		public static string CachedText3686() => StringCache[3686] ?? DecodeAndCache(3686,66437,7);

		public static string CachedText3687() => StringCache[3687] ?? DecodeAndCache(3687,66444,8);

		public static string CachedText3688() => StringCache[3688] ?? DecodeAndCache(3688,66452,7);

		public static string CachedText3689() => StringCache[3689] ?? DecodeAndCache(3689,66459,7);

		public static string CachedText3690() => StringCache[3690] ?? DecodeAndCache(3690,66466,7);

		public static string CachedText3691() => StringCache[3691] ?? DecodeAndCache(3691,66473,7);

		public static string CachedText3692() => StringCache[3692] ?? DecodeAndCache(3692,66480,7);

		public static string CachedText3693() => StringCache[3693] ?? DecodeAndCache(3693,66487,8);

		public static string CachedText3694() => StringCache[3694] ?? DecodeAndCache(3694,66495,7);

		public static string CachedText3695() => StringCache[3695] ?? DecodeAndCache(3695,66502,8);

		public static string CachedText3696() => StringCache[3696] ?? DecodeAndCache(3696,66510,7);

		public static string CachedText3697() => StringCache[3697] ?? DecodeAndCache(3697,66517,13);

		public static string CachedText3698() => StringCache[3698] ?? DecodeAndCache(3698,66530,7);

		public static string CachedText3699() => StringCache[3699] ?? DecodeAndCache(3699,66537,7);

		public static string CachedText3700() => StringCache[3700] ?? DecodeAndCache(3700,66544,7);

		public static string CachedText3701() => StringCache[3701] ?? DecodeAndCache(3701,66551,7);

		public static string CachedText3702() => StringCache[3702] ?? DecodeAndCache(3702,66558,7);

		public static string CachedText3703() => StringCache[3703] ?? DecodeAndCache(3703,66565,8);

		public static string CachedText3704() => StringCache[3704] ?? DecodeAndCache(3704,66573,7);

		public static string CachedText3705() => StringCache[3705] ?? DecodeAndCache(3705,66580,18);

		public static string CachedText3706() => StringCache[3706] ?? DecodeAndCache(3706,66598,7);

		public static string CachedText3707() => StringCache[3707] ?? DecodeAndCache(3707,66605,18);

		public static string CachedText3708() => StringCache[3708] ?? DecodeAndCache(3708,66623,7);

		public static string CachedText3709() => StringCache[3709] ?? DecodeAndCache(3709,66630,7);

		public static string CachedText3710() => StringCache[3710] ?? DecodeAndCache(3710,66637,7);

		public static string CachedText3711() => StringCache[3711] ?? DecodeAndCache(3711,66644,7);

		public static string CachedText3712() => StringCache[3712] ?? DecodeAndCache(3712,66651,7);

		public static string CachedText3713() => StringCache[3713] ?? DecodeAndCache(3713,66658,10);

		public static string CachedText3714() => StringCache[3714] ?? DecodeAndCache(3714,66668,7);

		public static string CachedText3715() => StringCache[3715] ?? DecodeAndCache(3715,66675,10);

		public static string CachedText3716() => StringCache[3716] ?? DecodeAndCache(3716,66685,7);

		public static string CachedText3717() => StringCache[3717] ?? DecodeAndCache(3717,66692,8);

		public static string CachedText3718() => StringCache[3718] ?? DecodeAndCache(3718,66700,7);

		public static string CachedText3719() => StringCache[3719] ?? DecodeAndCache(3719,66707,18);

		public static string CachedText3720() => StringCache[3720] ?? DecodeAndCache(3720,66725,7);

		public static string CachedText3721() => StringCache[3721] ?? DecodeAndCache(3721,66732,7);

		public static string CachedText3722() => StringCache[3722] ?? DecodeAndCache(3722,66739,7);

		public static string CachedText3723() => StringCache[3723] ?? DecodeAndCache(3723,66746,7);

		public static string CachedText3724() => StringCache[3724] ?? DecodeAndCache(3724,66753,7);

		public static string CachedText3725() => StringCache[3725] ?? DecodeAndCache(3725,66760,18);

		public static string CachedText3726() => StringCache[3726] ?? DecodeAndCache(3726,66778,7);

		public static string CachedText3727() => StringCache[3727] ?? DecodeAndCache(3727,66785,7);

		public static string CachedText3728() => StringCache[3728] ?? DecodeAndCache(3728,66792,7);

		public static string CachedText3729() => StringCache[3729] ?? DecodeAndCache(3729,66799,7);

		public static string CachedText3730() => StringCache[3730] ?? DecodeAndCache(3730,66806,7);

		public static string CachedText3731() => StringCache[3731] ?? DecodeAndCache(3731,66813,7);

		public static string CachedText3732() => StringCache[3732] ?? DecodeAndCache(3732,66820,7);

		public static string CachedText3733() => StringCache[3733] ?? DecodeAndCache(3733,66827,8);

		public static string CachedText3734() => StringCache[3734] ?? DecodeAndCache(3734,66835,7);

		public static string CachedText3735() => StringCache[3735] ?? DecodeAndCache(3735,66842,13);

		public static string CachedText3736() => StringCache[3736] ?? DecodeAndCache(3736,66855,7);

		public static string CachedText3737() => StringCache[3737] ?? DecodeAndCache(3737,66862,7);

		public static string CachedText3738() => StringCache[3738] ?? DecodeAndCache(3738,66869,7);

		public static string CachedText3739() => StringCache[3739] ?? DecodeAndCache(3739,66876,15);

		public static string CachedText3740() => StringCache[3740] ?? DecodeAndCache(3740,66891,7);

		public static string CachedText3741() => StringCache[3741] ?? DecodeAndCache(3741,66898,15);

		public static string CachedText3742() => StringCache[3742] ?? DecodeAndCache(3742,66913,7);

		public static string CachedText3743() => StringCache[3743] ?? DecodeAndCache(3743,66920,13);

		public static string CachedText3744() => StringCache[3744] ?? DecodeAndCache(3744,66933,7);

		public static string CachedText3745() => StringCache[3745] ?? DecodeAndCache(3745,66940,10);

		public static string CachedText3746() => StringCache[3746] ?? DecodeAndCache(3746,66950,7);

		public static string CachedText3747() => StringCache[3747] ?? DecodeAndCache(3747,66957,8);

		public static string CachedText3748() => StringCache[3748] ?? DecodeAndCache(3748,66965,7);

		public static string CachedText3749() => StringCache[3749] ?? DecodeAndCache(3749,66972,7);

		public static string CachedText3750() => StringCache[3750] ?? DecodeAndCache(3750,66979,7);

		public static string CachedText3751() => StringCache[3751] ?? DecodeAndCache(3751,66986,8);

		public static string CachedText3752() => StringCache[3752] ?? DecodeAndCache(3752,66994,7);

		public static string CachedText3753() => StringCache[3753] ?? DecodeAndCache(3753,67001,13);

		public static string CachedText3754() => StringCache[3754] ?? DecodeAndCache(3754,67014,7);

		public static string CachedText3755() => StringCache[3755] ?? DecodeAndCache(3755,67021,7);

		public static string CachedText3756() => StringCache[3756] ?? DecodeAndCache(3756,67028,7);

		public static string CachedText3757() => StringCache[3757] ?? DecodeAndCache(3757,67035,7);

		public static string CachedText3758() => StringCache[3758] ?? DecodeAndCache(3758,67042,7);

		public static string CachedText3759() => StringCache[3759] ?? DecodeAndCache(3759,67049,7);

		public static string CachedText3760() => StringCache[3760] ?? DecodeAndCache(3760,67056,7);

		public static string CachedText3761() => StringCache[3761] ?? DecodeAndCache(3761,67063,7);

		public static string CachedText3762() => StringCache[3762] ?? DecodeAndCache(3762,67070,7);

		public static string CachedText3763() => StringCache[3763] ?? DecodeAndCache(3763,67077,7);

		public static string CachedText3764() => StringCache[3764] ?? DecodeAndCache(3764,67084,7);

		public static string CachedText3765() => StringCache[3765] ?? DecodeAndCache(3765,67091,7);

		public static string CachedText3766() => StringCache[3766] ?? DecodeAndCache(3766,67098,7);

		public static string CachedText3767() => StringCache[3767] ?? DecodeAndCache(3767,67105,7);

		public static string CachedText3768() => StringCache[3768] ?? DecodeAndCache(3768,67112,7);

		public static string CachedText3769() => StringCache[3769] ?? DecodeAndCache(3769,67119,8);

		public static string CachedText3770() => StringCache[3770] ?? DecodeAndCache(3770,67127,7);

		public static string CachedText3771() => StringCache[3771] ?? DecodeAndCache(3771,67134,7);

		public static string CachedText3772() => StringCache[3772] ?? DecodeAndCache(3772,67141,7);

		public static string CachedText3773() => StringCache[3773] ?? DecodeAndCache(3773,67148,10);

		public static string CachedText3774() => StringCache[3774] ?? DecodeAndCache(3774,67158,7);

		public static string CachedText3775() => StringCache[3775] ?? DecodeAndCache(3775,67165,18);

		public static string CachedText3776() => StringCache[3776] ?? DecodeAndCache(3776,67183,7);

		public static string CachedText3777() => StringCache[3777] ?? DecodeAndCache(3777,67190,10);

		public static string CachedText3778() => StringCache[3778] ?? DecodeAndCache(3778,67200,7);

		public static string CachedText3779() => StringCache[3779] ?? DecodeAndCache(3779,67207,10);

		public static string CachedText3780() => StringCache[3780] ?? DecodeAndCache(3780,67217,7);

		public static string CachedText3781() => StringCache[3781] ?? DecodeAndCache(3781,67224,7);

		public static string CachedText3782() => StringCache[3782] ?? DecodeAndCache(3782,67231,7);

		public static string CachedText3783() => StringCache[3783] ?? DecodeAndCache(3783,67238,13);

		public static string CachedText3784() => StringCache[3784] ?? DecodeAndCache(3784,67251,7);

		public static string CachedText3785() => StringCache[3785] ?? DecodeAndCache(3785,67258,7);

		public static string CachedText3786() => StringCache[3786] ?? DecodeAndCache(3786,67265,7);

		public static string CachedText3787() => StringCache[3787] ?? DecodeAndCache(3787,67272,18);

		public static string CachedText3788() => StringCache[3788] ?? DecodeAndCache(3788,67290,7);

		public static string CachedText3789() => StringCache[3789] ?? DecodeAndCache(3789,67297,18);

		public static string CachedText3790() => StringCache[3790] ?? DecodeAndCache(3790,67315,7);

		public static string CachedText3791() => StringCache[3791] ?? DecodeAndCache(3791,67322,7);

		public static string CachedText3792() => StringCache[3792] ?? DecodeAndCache(3792,67329,7);

		/// <summary>
		/// A third argument of 21 advances the chain to 67336 + 21 = 67357.
		/// </summary>
		public static string CachedText3793() => StringCache[3793] ?? DecodeAndCache(3793,67336,21);

		public static string CachedText3794() => StringCache[3794] ?? DecodeAndCache(3794,67357,7);

		public static string CachedText3795() => StringCache[3795] ?? DecodeAndCache(3795,67364,10);

		public static string CachedText3796() => StringCache[3796] ?? DecodeAndCache(3796,67374,7);

		public static string CachedText3797() => StringCache[3797] ?? DecodeAndCache(3797,67381,7);

		public static string CachedText3798() => StringCache[3798] ?? DecodeAndCache(3798,67388,7);

		public static string CachedText3799() => StringCache[3799] ?? DecodeAndCache(3799,67395,13);

		public static string CachedText3800() => StringCache[3800] ?? DecodeAndCache(3800,67408,7);

		public static string CachedText3801() => StringCache[3801] ?? DecodeAndCache(3801,67415,13);

		public static string CachedText3802() => StringCache[3802] ?? DecodeAndCache(3802,67428,7);

		public static string CachedText3803() => StringCache[3803] ?? DecodeAndCache(3803,67435,7);

		public static string CachedText3804() => StringCache[3804] ?? DecodeAndCache(3804,67442,7);

		public static string CachedText3805() => StringCache[3805] ?? DecodeAndCache(3805,67449,13);

		public static string CachedText3806() => StringCache[3806] ?? DecodeAndCache(3806,67462,7);

		public static string CachedText3807() => StringCache[3807] ?? DecodeAndCache(3807,67469,13);

		public static string CachedText3808() => StringCache[3808] ?? DecodeAndCache(3808,67482,7);

		public static string CachedText3809() => StringCache[3809] ?? DecodeAndCache(3809,67489,18);

		public static string CachedText3810() => StringCache[3810] ?? DecodeAndCache(3810,67507,7);

		public static string CachedText3811() => StringCache[3811] ?? DecodeAndCache(3811,67514,15);

		public static string CachedText3812() => StringCache[3812] ?? DecodeAndCache(3812,67529,7);

		public static string CachedText3813() => StringCache[3813] ?? DecodeAndCache(3813,67536,13);

		public static string CachedText3814() => StringCache[3814] ?? DecodeAndCache(3814,67549,7);

		public static string CachedText3815() => StringCache[3815] ?? DecodeAndCache(3815,67556,10);

		public static string CachedText3816() => StringCache[3816] ?? DecodeAndCache(3816,67566,7);

		public static string CachedText3817() => StringCache[3817] ?? DecodeAndCache(3817,67573,18);

		public static string CachedText3818() => StringCache[3818] ?? DecodeAndCache(3818,67591,7);

		public static string CachedText3819() => StringCache[3819] ?? DecodeAndCache(3819,67598,7);

		public static string CachedText3820() => StringCache[3820] ?? DecodeAndCache(3820,67605,7);

		public static string CachedText3821() => StringCache[3821] ?? DecodeAndCache(3821,67612,7);

		public static string CachedText3822() => StringCache[3822] ?? DecodeAndCache(3822,67619,7);

		public static string CachedText3823() => StringCache[3823] ?? DecodeAndCache(3823,67626,21);

		public static string CachedText3824() => StringCache[3824] ?? DecodeAndCache(3824,67647,7);

		public static string CachedText3825() => StringCache[3825] ?? DecodeAndCache(3825,67654,10);

		public static string CachedText3826() => StringCache[3826] ?? DecodeAndCache(3826,67664,7);

		public static string CachedText3827() => StringCache[3827] ?? DecodeAndCache(3827,67671,10);

		public static string CachedText3828() => StringCache[3828] ?? DecodeAndCache(3828,67681,7);

		public static string CachedText3829() => StringCache[3829] ?? DecodeAndCache(3829,67688,8);

		public static string CachedText3830() => StringCache[3830] ?? DecodeAndCache(3830,67696,7);

		public static string CachedText3831() => StringCache[3831] ?? DecodeAndCache(3831,67703,7);

		public static string CachedText3832() => StringCache[3832] ?? DecodeAndCache(3832,67710,7);

		public static string CachedText3833() => StringCache[3833] ?? DecodeAndCache(3833,67717,21);

		public static string CachedText3834() => StringCache[3834] ?? DecodeAndCache(3834,67738,7);

		public static string CachedText3835() => StringCache[3835] ?? DecodeAndCache(3835,67745,8);

		public static string CachedText3836() => StringCache[3836] ?? DecodeAndCache(3836,67753,7);

		public static string CachedText3837() => StringCache[3837] ?? DecodeAndCache(3837,67760,8);

		public static string CachedText3838() => StringCache[3838] ?? DecodeAndCache(3838,67768,7);

		public static string CachedText3839() => StringCache[3839] ?? DecodeAndCache(3839,67775,8);

		public static string CachedText3840() => StringCache[3840] ?? DecodeAndCache(3840,67783,7);

		public static string CachedText3841() => StringCache[3841] ?? DecodeAndCache(3841,67790,10);

		public static string CachedText3842() => StringCache[3842] ?? DecodeAndCache(3842,67800,7);

		public static string CachedText3843() => StringCache[3843] ?? DecodeAndCache(3843,67807,7);

		public static string CachedText3844() => StringCache[3844] ?? DecodeAndCache(3844,67814,7);

		public static string CachedText3845() => StringCache[3845] ?? DecodeAndCache(3845,67821,7);

		public static string CachedText3846() => StringCache[3846] ?? DecodeAndCache(3846,67828,7);

		public static string CachedText3847() => StringCache[3847] ?? DecodeAndCache(3847,67835,8);

		public static string CachedText3848() => StringCache[3848] ?? DecodeAndCache(3848,67843,7);

		public static string CachedText3849() => StringCache[3849] ?? DecodeAndCache(3849,67850,7);

		public static string CachedText3850() => StringCache[3850] ?? DecodeAndCache(3850,67857,7);

		public static string CachedText3851() => StringCache[3851] ?? DecodeAndCache(3851,67864,7);

		public static string CachedText3852() => StringCache[3852] ?? DecodeAndCache(3852,67871,7);

		public static string CachedText3853() => StringCache[3853] ?? DecodeAndCache(3853,67878,8);

		public static string CachedText3854() => StringCache[3854] ?? DecodeAndCache(3854,67886,7);

		public static string CachedText3855() => StringCache[3855] ?? DecodeAndCache(3855,67893,7);

		public static string CachedText3856() => StringCache[3856] ?? DecodeAndCache(3856,67900,7);

		public static string CachedText3857() => StringCache[3857] ?? DecodeAndCache(3857,67907,7);

		public static string CachedText3858() => StringCache[3858] ?? DecodeAndCache(3858,67914,7);

		public static string CachedText3859() => StringCache[3859] ?? DecodeAndCache(3859,67921,18);

		public static string CachedText3860() => StringCache[3860] ?? DecodeAndCache(3860,67939,7);

		public static string CachedText3861() => StringCache[3861] ?? DecodeAndCache(3861,67946,10);

		public static string CachedText3862() => StringCache[3862] ?? DecodeAndCache(3862,67956,7);

		public static string CachedText3863() => StringCache[3863] ?? DecodeAndCache(3863,67963,7);

		public static string CachedText3864() => StringCache[3864] ?? DecodeAndCache(3864,67970,7);

		public static string CachedText3865() => StringCache[3865] ?? DecodeAndCache(3865,67977,7);

		public static string CachedText3866() => StringCache[3866] ?? DecodeAndCache(3866,67984,7);

		public static string CachedText3867() => StringCache[3867] ?? DecodeAndCache(3867,67991,7);

		public static string CachedText3868() => StringCache[3868] ?? DecodeAndCache(3868,67998,10);

		public static string CachedText3869() => StringCache[3869] ?? DecodeAndCache(3869,68008,7);

		public static string CachedText3870() => StringCache[3870] ?? DecodeAndCache(3870,68015,10);

		public static string CachedText3871() => StringCache[3871] ?? DecodeAndCache(3871,68025,7);

		public static string CachedText3872() => StringCache[3872] ?? DecodeAndCache(3872,68032,10);

		public static string CachedText3873() => StringCache[3873] ?? DecodeAndCache(3873,68042,7);

		public static string CachedText3874() => StringCache[3874] ?? DecodeAndCache(3874,68049,7);

		public static string CachedText3875() => StringCache[3875] ?? DecodeAndCache(3875,68056,7);

		public static string CachedText3876() => StringCache[3876] ?? DecodeAndCache(3876,68063,7);

		public static string CachedText3877() => StringCache[3877] ?? DecodeAndCache(3877,68070,7);

		public static string CachedText3878() => StringCache[3878] ?? DecodeAndCache(3878,68077,8);

		public static string CachedText3879() => StringCache[3879] ?? DecodeAndCache(3879,68085,7);

		public static string CachedText3880() => StringCache[3880] ?? DecodeAndCache(3880,68092,10);

		public static string CachedText3881() => StringCache[3881] ?? DecodeAndCache(3881,68102,7);

		public static string CachedText3882() => StringCache[3882] ?? DecodeAndCache(3882,68109,10);

		public static string CachedText3883() => StringCache[3883] ?? DecodeAndCache(3883,68119,7);

		public static string CachedText3884() => StringCache[3884] ?? DecodeAndCache(3884,68126,7);

		public static string CachedText3885() => StringCache[3885] ?? DecodeAndCache(3885,68133,7);

		public static string CachedText3886() => StringCache[3886] ?? DecodeAndCache(3886,68140,10);

		public static string CachedText3887() => StringCache[3887] ?? DecodeAndCache(3887,68150,7);

		public static string CachedText3888() => StringCache[3888] ?? DecodeAndCache(3888,68157,7);

		public static string CachedText3889() => StringCache[3889] ?? DecodeAndCache(3889,68164,7);

		public static string CachedText3890() => StringCache[3890] ?? DecodeAndCache(3890,68171,8);

		public static string CachedText3891() => StringCache[3891] ?? DecodeAndCache(3891,68179,7);

		public static string CachedText3892() => StringCache[3892] ?? DecodeAndCache(3892,68186,7);

		public static string CachedText3893() => StringCache[3893] ?? DecodeAndCache(3893,68193,7);

		public static string CachedText3894() => StringCache[3894] ?? DecodeAndCache(3894,68200,18);

		public static string CachedText3895() => StringCache[3895] ?? DecodeAndCache(3895,68218,7);

		public static string CachedText3896() => StringCache[3896] ?? DecodeAndCache(3896,68225,7);

		public static string CachedText3897() => StringCache[3897] ?? DecodeAndCache(3897,68232,7);

		public static string CachedText3898() => StringCache[3898] ?? DecodeAndCache(3898,68239,7);

		public static string CachedText3899() => StringCache[3899] ?? DecodeAndCache(3899,68246,7);

		public static string CachedText3900() => StringCache[3900] ?? DecodeAndCache(3900,68253,8);

		public static string CachedText3901() => StringCache[3901] ?? DecodeAndCache(3901,68261,7);

		public static string CachedText3902() => StringCache[3902] ?? DecodeAndCache(3902,68268,8);

		public static string CachedText3903() => StringCache[3903] ?? DecodeAndCache(3903,68276,7);

		public static string CachedText3904() => StringCache[3904] ?? DecodeAndCache(3904,68283,7);

		public static string CachedText3905() => StringCache[3905] ?? DecodeAndCache(3905,68290,7);

		public static string CachedText3906() => StringCache[3906] ?? DecodeAndCache(3906,68297,18);

		public static string CachedText3907() => StringCache[3907] ?? DecodeAndCache(3907,68315,7);

		public static string CachedText3908() => StringCache[3908] ?? DecodeAndCache(3908,68322,7);

		public static string CachedText3909() => StringCache[3909] ?? DecodeAndCache(3909,68329,7);

		public static string CachedText3910() => StringCache[3910] ?? DecodeAndCache(3910,68336,10);

		public static string CachedText3911() => StringCache[3911] ?? DecodeAndCache(3911,68346,7);

		public static string CachedText3912() => StringCache[3912] ?? DecodeAndCache(3912,68353,18);

		public static string CachedText3913() => StringCache[3913] ?? DecodeAndCache(3913,68371,7);

		public static string CachedText3914() => StringCache[3914] ?? DecodeAndCache(3914,68378,18);

		public static string CachedText3915() => StringCache[3915] ?? DecodeAndCache(3915,68396,7);

		public static string CachedText3916() => StringCache[3916] ?? DecodeAndCache(3916,68403,13);

		public static string CachedText3917() => StringCache[3917] ?? DecodeAndCache(3917,68416,7);

		public static string CachedText3918() => StringCache[3918] ?? DecodeAndCache(3918,68423,10);

		public static string CachedText3919() => StringCache[3919] ?? DecodeAndCache(3919,68433,7);

		public static string CachedText3920() => StringCache[3920] ?? DecodeAndCache(3920,68440,7);

		public static string CachedText3921() => StringCache[3921] ?? DecodeAndCache(3921,68447,7);

		public static string CachedText3922() => StringCache[3922] ?? DecodeAndCache(3922,68454,10);

		public static string CachedText3923() => StringCache[3923] ?? DecodeAndCache(3923,68464,7);

		public static string CachedText3924() => StringCache[3924] ?? DecodeAndCache(3924,68471,7);

		public static string CachedText3925() => StringCache[3925] ?? DecodeAndCache(3925,68478,7);

		public static string CachedText3926() => StringCache[3926] ?? DecodeAndCache(3926,68485,15);

		public static string CachedText3927() => StringCache[3927] ?? DecodeAndCache(3927,68500,7);

		public static string CachedText3928() => StringCache[3928] ?? DecodeAndCache(3928,68507,7);

		public static string CachedText3929() => StringCache[3929] ?? DecodeAndCache(3929,68514,7);

		public static string CachedText3930() => StringCache[3930] ?? DecodeAndCache(3930,68521,13);

		public static string CachedText3931() => StringCache[3931] ?? DecodeAndCache(3931,68534,7);

		public static string CachedText3932() => StringCache[3932] ?? DecodeAndCache(3932,68541,13);

		public static string CachedText3933() => StringCache[3933] ?? DecodeAndCache(3933,68554,7);

		public static string CachedText3934() => StringCache[3934] ?? DecodeAndCache(3934,68561,13);

		public static string CachedText3935() => StringCache[3935] ?? DecodeAndCache(3935,68574,7);

		public static string CachedText3936() => StringCache[3936] ?? DecodeAndCache(3936,68581,21);

		public static string CachedText3937() => StringCache[3937] ?? DecodeAndCache(3937,68602,7);

		public static string CachedText3938() => StringCache[3938] ?? DecodeAndCache(3938,68609,10);

		public static string CachedText3939() => StringCache[3939] ?? DecodeAndCache(3939,68619,7);

		public static string CachedText3940() => StringCache[3940] ?? DecodeAndCache(3940,68626,13);

		public static string CachedText3941() => StringCache[3941] ?? DecodeAndCache(3941,68639,7);

		public static string CachedText3942() => StringCache[3942] ?? DecodeAndCache(3942,68646,13);

		public static string CachedText3943() => StringCache[3943] ?? DecodeAndCache(3943,68659,7);

		public static string CachedText3944() => StringCache[3944] ?? DecodeAndCache(3944,68666,10);

		public static string CachedText3945() => StringCache[3945] ?? DecodeAndCache(3945,68676,7);

		public static string CachedText3946() => StringCache[3946] ?? DecodeAndCache(3946,68683,8);

		public static string CachedText3947() => StringCache[3947] ?? DecodeAndCache(3947,68691,7);

		public static string CachedText3948() => StringCache[3948] ?? DecodeAndCache(3948,68698,8);

		public static string CachedText3949() => StringCache[3949] ?? DecodeAndCache(3949,68706,7);

		public static string CachedText3950() => StringCache[3950] ?? DecodeAndCache(3950,68713,7);

		public static string CachedText3951() => StringCache[3951] ?? DecodeAndCache(3951,68720,7);

		public static string CachedText3952() => StringCache[3952] ?? DecodeAndCache(3952,68727,10);

		public static string CachedText3953() => StringCache[3953] ?? DecodeAndCache(3953,68737,7);

		public static string CachedText3954() => StringCache[3954] ?? DecodeAndCache(3954,68744,7);

		public static string CachedText3955() => StringCache[3955] ?? DecodeAndCache(3955,68751,10);

		public static string CachedText3956() => StringCache[3956] ?? DecodeAndCache(3956,68761,7);

		public static string CachedText3957() => StringCache[3957] ?? DecodeAndCache(3957,68768,7);

		public static string CachedText3958() => StringCache[3958] ?? DecodeAndCache(3958,68775,7);

		public static string CachedText3959() => StringCache[3959] ?? DecodeAndCache(3959,68782,18);

		public static string CachedText3960() => StringCache[3960] ?? DecodeAndCache(3960,68800,7);

		public static string CachedText3961() => StringCache[3961] ?? DecodeAndCache(3961,68807,18);

		public static string CachedText3962() => StringCache[3962] ?? DecodeAndCache(3962,68825,7);

		public static string CachedText3963() => StringCache[3963] ?? DecodeAndCache(3963,68832,18);

		public static string CachedText3964() => StringCache[3964] ?? DecodeAndCache(3964,68850,7);

		public static string CachedText3965() => StringCache[3965] ?? DecodeAndCache(3965,68857,13);

		public static string CachedText3966() => StringCache[3966] ?? DecodeAndCache(3966,68870,7);

		public static string CachedText3967() => StringCache[3967] ?? DecodeAndCache(3967,68877,13);

		public static string CachedText3968() => StringCache[3968] ?? DecodeAndCache(3968,68890,7);

		public static string CachedText3969() => StringCache[3969] ?? DecodeAndCache(3969,68897,7);

		public static string CachedText3970() => StringCache[3970] ?? DecodeAndCache(3970,68904,7);

		public static string CachedText3971() => StringCache[3971] ?? DecodeAndCache(3971,68911,21);

		public static string CachedText3972() => StringCache[3972] ?? DecodeAndCache(3972,68932,7);

		public static string CachedText3973() => StringCache[3973] ?? DecodeAndCache(3973,68939,13);

		public static string CachedText3974() => StringCache[3974] ?? DecodeAndCache(3974,68952,7);

		/// <summary>
		/// The only 19 in this file, so the usual step pattern does not apply. The next entry still
		/// follows the chain rule: 68959 + 19 = 68978.
		/// </summary>
		public static string CachedText3975() => StringCache[3975] ?? DecodeAndCache(3975,68959,19);

		public static string CachedText3976() => StringCache[3976] ?? DecodeAndCache(3976,68978,7);

		public static string CachedText3977() => StringCache[3977] ?? DecodeAndCache(3977,68985,8);

		public static string CachedText3978() => StringCache[3978] ?? DecodeAndCache(3978,68993,7);

		/// <summary>
		/// This 24 pushes the second argument past 69000: 69000 + 24 = 69024 for entry 3980.
		/// </summary>
		public static string CachedText3979() => StringCache[3979] ?? DecodeAndCache(3979,69000,24);

		public static string CachedText3980() => StringCache[3980] ?? DecodeAndCache(3980,69024,7);

		public static string CachedText3981() => StringCache[3981] ?? DecodeAndCache(3981,69031,13);

		public static string CachedText3982() => StringCache[3982] ?? DecodeAndCache(3982,69044,7);

		public static string CachedText3983() => StringCache[3983] ?? DecodeAndCache(3983,69051,24);

		public static string CachedText3984() => StringCache[3984] ?? DecodeAndCache(3984,69075,7);

		public static string CachedText3985() => StringCache[3985] ?? DecodeAndCache(3985,69082,13);

		public static string CachedText3986() => StringCache[3986] ?? DecodeAndCache(3986,69095,7);

		public static string CachedText3987() => StringCache[3987] ?? DecodeAndCache(3987,69102,10);

		public static string CachedText3988() => StringCache[3988] ?? DecodeAndCache(3988,69112,7);

		public static string CachedText3989() => StringCache[3989] ?? DecodeAndCache(3989,69119,24);

		public static string CachedText3990() => StringCache[3990] ?? DecodeAndCache(3990,69143,7);

		public static string CachedText3991() => StringCache[3991] ?? DecodeAndCache(3991,69150,13);

		public static string CachedText3992() => StringCache[3992] ?? DecodeAndCache(3992,69163,7);

		public static string CachedText3993() => StringCache[3993] ?? DecodeAndCache(3993,69170,7);

		public static string CachedText3994() => StringCache[3994] ?? DecodeAndCache(3994,69177,7);

		public static string CachedText3995() => StringCache[3995] ?? DecodeAndCache(3995,69184,18);

		public static string CachedText3996() => StringCache[3996] ?? DecodeAndCache(3996,69202,7);

		public static string CachedText3997() => StringCache[3997] ?? DecodeAndCache(3997,69209,8);

		public static string CachedText3998() => StringCache[3998] ?? DecodeAndCache(3998,69217,7);

		/// <summary>
		/// Another 24 takes the next entry to 69224 + 24 = 69248.
		/// </summary>
		public static string CachedText3999() => StringCache[3999] ?? DecodeAndCache(3999,69224,24);

		public static string CachedText4000() => StringCache[4000] ?? DecodeAndCache(4000,69248,7);

		public static string CachedText4001() => StringCache[4001] ?? DecodeAndCache(4001,69255,10);

		public static string CachedText4002() => StringCache[4002] ?? DecodeAndCache(4002,69265,7);

		public static string CachedText4003() => StringCache[4003] ?? DecodeAndCache(4003,69272,10);

		public static string CachedText4004() => StringCache[4004] ?? DecodeAndCache(4004,69282,7);

		public static string CachedText4005() => StringCache[4005] ?? DecodeAndCache(4005,69289,13);

		public static string CachedText4006() => StringCache[4006] ?? DecodeAndCache(4006,69302,7);

		public static string CachedText4007() => StringCache[4007] ?? DecodeAndCache(4007,69309,8);

		/// <summary>
		/// Last accessor in this file. For the chain to continue, a following entry's second
		/// argument must be 69317 + 7 = 69324.
		/// </summary>
		public static string CachedText4008() => StringCache[4008] ?? DecodeAndCache(4008,69317,7);
	}
}
