namespace Resources
{
    internal partial class StringTable
    {
        /// <summary>
        /// Each accessor returns the cached slot when it is non-null and otherwise calls
        /// DecodeString with three arguments. The first is the accessor's own number, which is also
        /// the Cache index it reads. The second is the start offset in the packed storage. The
        /// third is the length of the entry. All three must change together: if the first argument
        /// and the Cache index drift apart, an accessor can read one slot and decode for another.
        /// </summary>
        public static string GetText4007() => Cache[4007] ?? DecodeString(4007, 82588, 13);
        /// <summary>
        /// The chain continues here: 82601 plus 7 gives 82608 for the next entry. Changing any
        /// length shifts every later offset by the same amount, and each of those offsets has to be
        /// rewritten.
        /// </summary>
        public static string GetText4008() => Cache[4008] ?? DecodeString(4008, 82601, 7);
        public static string GetText4009() => Cache[4009] ?? DecodeString(4009, 82608, 8);
        public static string GetText4010() => Cache[4010] ?? DecodeString(4010, 82616, 7);
        public static string GetText4011() => Cache[4011] ?? DecodeString(4011, 82623, 8);
        public static string GetText4012() => Cache[4012] ?? DecodeString(4012, 82631, 7);
        /// <summary>
        /// At length 24, this is one of the longest entries in the run. 82638 plus 24 gives 82662,
        /// where GetText4014 starts.
        /// </summary>
        public static string GetText4013() => Cache[4013] ?? DecodeString(4013, 82638, 24);
        public static string GetText4014() => Cache[4014] ?? DecodeString(4014, 82662, 7);
        /// <summary>
        /// Lengths in this run take a small set of values, and most even-numbered entries use 7.
        /// The length shown here is the only guide to how much storage an entry covers, so read it
        /// from the call rather than assuming a pattern.
        /// </summary>
        public static string GetText4015() => Cache[4015] ?? DecodeString(4015, 82669, 10);
        public static string GetText4016() => Cache[4016] ?? DecodeString(4016, 82679, 7);
        public static string GetText4017() => Cache[4017] ?? DecodeString(4017, 82686, 7);
        public static string GetText4018() => Cache[4018] ?? DecodeString(4018, 82693, 7);
        public static string GetText4019() => Cache[4019] ?? DecodeString(4019, 82700, 15);
        public static string GetText4020() => Cache[4020] ?? DecodeString(4020, 82715, 7);
        public static string GetText4021() => Cache[4021] ?? DecodeString(4021, 82722, 18);
        public static string GetText4022() => Cache[4022] ?? DecodeString(4022, 82740, 7);
        public static string GetText4023() => Cache[4023] ?? DecodeString(4023, 82747, 7);
        public static string GetText4024() => Cache[4024] ?? DecodeString(4024, 82754, 7);
        public static string GetText4025() => Cache[4025] ?? DecodeString(4025, 82761, 15);
        public static string GetText4026() => Cache[4026] ?? DecodeString(4026, 82776, 7);
        public static string GetText4027() => Cache[4027] ?? DecodeString(4027, 82783, 18);
        public static string GetText4028() => Cache[4028] ?? DecodeString(4028, 82801, 7);
        public static string GetText4029() => Cache[4029] ?? DecodeString(4029, 82808, 13);
        public static string GetText4030() => Cache[4030] ?? DecodeString(4030, 82821, 7);
        public static string GetText4031() => Cache[4031] ?? DecodeString(4031, 82828, 13);
        public static string GetText4032() => Cache[4032] ?? DecodeString(4032, 82841, 7);
        public static string GetText4033() => Cache[4033] ?? DecodeString(4033, 82848, 10);
        public static string GetText4034() => Cache[4034] ?? DecodeString(4034, 82858, 7);
        public static string GetText4035() => Cache[4035] ?? DecodeString(4035, 82865, 13);
        public static string GetText4036() => Cache[4036] ?? DecodeString(4036, 82878, 7);
        public static string GetText4037() => Cache[4037] ?? DecodeString(4037, 82885, 8);
        public static string GetText4038() => Cache[4038] ?? DecodeString(4038, 82893, 7);
        public static string GetText4039() => Cache[4039] ?? DecodeString(4039, 82900, 7);
        public static string GetText4040() => Cache[4040] ?? DecodeString(4040, 82907, 7);
        public static string GetText4041() => Cache[4041] ?? DecodeString(4041, 82914, 7);
        public static string GetText4042() => Cache[4042] ?? DecodeString(4042, 82921, 7);
        public static string GetText4043() => Cache[4043] ?? DecodeString(4043, 82928, 8);
        public static string GetText4044() => Cache[4044] ?? DecodeString(4044, 82936, 7);
        public static string GetText4045() => Cache[4045] ?? DecodeString(4045, 82943, 8);
        public static string GetText4046() => Cache[4046] ?? DecodeString(4046, 82951, 7);
        public static string GetText4047() => Cache[4047] ?? DecodeString(4047, 82958, 13);
        public static string GetText4048() => Cache[4048] ?? DecodeString(4048, 82971, 7);
        public static string GetText4049() => Cache[4049] ?? DecodeString(4049, 82978, 7);
        public static string GetText4050() => Cache[4050] ?? DecodeString(4050, 82985, 7);
        public static string GetText4051() => Cache[4051] ?? DecodeString(4051, 82992, 7);
        public static string GetText4052() => Cache[4052] ?? DecodeString(4052, 82999, 7);
        public static string GetText4053() => Cache[4053] ?? DecodeString(4053, 83006, 8);
        public static string GetText4054() => Cache[4054] ?? DecodeString(4054, 83014, 7);
        /// <summary>
        /// Lengths of 18 recur throughout, as here: 83021 plus 18 gives 83039. Adjacent accessors
        /// never overlap, because each start is set exactly at the previous end.
        /// </summary>
        public static string GetText4055() => Cache[4055] ?? DecodeString(4055, 83021, 18);
        public static string GetText4056() => Cache[4056] ?? DecodeString(4056, 83039, 7);
        public static string GetText4057() => Cache[4057] ?? DecodeString(4057, 83046, 18);
        public static string GetText4058() => Cache[4058] ?? DecodeString(4058, 83064, 7);
        public static string GetText4059() => Cache[4059] ?? DecodeString(4059, 83071, 7);
        public static string GetText4060() => Cache[4060] ?? DecodeString(4060, 83078, 7);
        public static string GetText4061() => Cache[4061] ?? DecodeString(4061, 83085, 7);
        public static string GetText4062() => Cache[4062] ?? DecodeString(4062, 83092, 7);
        public static string GetText4063() => Cache[4063] ?? DecodeString(4063, 83099, 10);
        public static string GetText4064() => Cache[4064] ?? DecodeString(4064, 83109, 7);
        public static string GetText4065() => Cache[4065] ?? DecodeString(4065, 83116, 10);
        public static string GetText4066() => Cache[4066] ?? DecodeString(4066, 83126, 7);
        public static string GetText4067() => Cache[4067] ?? DecodeString(4067, 83133, 8);
        public static string GetText4068() => Cache[4068] ?? DecodeString(4068, 83141, 7);
        public static string GetText4069() => Cache[4069] ?? DecodeString(4069, 83148, 18);
        public static string GetText4070() => Cache[4070] ?? DecodeString(4070, 83166, 7);
        public static string GetText4071() => Cache[4071] ?? DecodeString(4071, 83173, 7);
        public static string GetText4072() => Cache[4072] ?? DecodeString(4072, 83180, 7);
        public static string GetText4073() => Cache[4073] ?? DecodeString(4073, 83187, 7);
        public static string GetText4074() => Cache[4074] ?? DecodeString(4074, 83194, 7);
        public static string GetText4075() => Cache[4075] ?? DecodeString(4075, 83201, 18);
        public static string GetText4076() => Cache[4076] ?? DecodeString(4076, 83219, 7);
        public static string GetText4077() => Cache[4077] ?? DecodeString(4077, 83226, 7);
        public static string GetText4078() => Cache[4078] ?? DecodeString(4078, 83233, 7);
        public static string GetText4079() => Cache[4079] ?? DecodeString(4079, 83240, 7);
        public static string GetText4080() => Cache[4080] ?? DecodeString(4080, 83247, 7);
        public static string GetText4081() => Cache[4081] ?? DecodeString(4081, 83254, 7);
        public static string GetText4082() => Cache[4082] ?? DecodeString(4082, 83261, 7);
        public static string GetText4083() => Cache[4083] ?? DecodeString(4083, 83268, 8);
        public static string GetText4084() => Cache[4084] ?? DecodeString(4084, 83276, 7);
        public static string GetText4085() => Cache[4085] ?? DecodeString(4085, 83283, 13);
        public static string GetText4086() => Cache[4086] ?? DecodeString(4086, 83296, 7);
        public static string GetText4087() => Cache[4087] ?? DecodeString(4087, 83303, 7);
        public static string GetText4088() => Cache[4088] ?? DecodeString(4088, 83310, 7);
        public static string GetText4089() => Cache[4089] ?? DecodeString(4089, 83317, 15);
        public static string GetText4090() => Cache[4090] ?? DecodeString(4090, 83332, 7);
        public static string GetText4091() => Cache[4091] ?? DecodeString(4091, 83339, 15);
        public static string GetText4092() => Cache[4092] ?? DecodeString(4092, 83354, 7);
        public static string GetText4093() => Cache[4093] ?? DecodeString(4093, 83361, 13);
        public static string GetText4094() => Cache[4094] ?? DecodeString(4094, 83374, 7);
        public static string GetText4095() => Cache[4095] ?? DecodeString(4095, 83381, 10);
        public static string GetText4096() => Cache[4096] ?? DecodeString(4096, 83391, 7);
        public static string GetText4097() => Cache[4097] ?? DecodeString(4097, 83398, 8);
        /// <summary>
        /// Offsets rise in step with the method number on every line. Sorting or regrouping these
        /// accessors does not change behaviour, but each start must still equal the end of the
        /// entry with the next lower number.
        /// </summary>
        public static string GetText4098() => Cache[4098] ?? DecodeString(4098, 83406, 7);
        public static string GetText4099() => Cache[4099] ?? DecodeString(4099, 83413, 7);
        public static string GetText4100() => Cache[4100] ?? DecodeString(4100, 83420, 7);
        public static string GetText4101() => Cache[4101] ?? DecodeString(4101, 83427, 8);
        public static string GetText4102() => Cache[4102] ?? DecodeString(4102, 83435, 7);
        public static string GetText4103() => Cache[4103] ?? DecodeString(4103, 83442, 13);
        public static string GetText4104() => Cache[4104] ?? DecodeString(4104, 83455, 7);
        public static string GetText4105() => Cache[4105] ?? DecodeString(4105, 83462, 7);
        public static string GetText4106() => Cache[4106] ?? DecodeString(4106, 83469, 7);
        public static string GetText4107() => Cache[4107] ?? DecodeString(4107, 83476, 7);
        public static string GetText4108() => Cache[4108] ?? DecodeString(4108, 83483, 7);
        public static string GetText4109() => Cache[4109] ?? DecodeString(4109, 83490, 7);
        public static string GetText4110() => Cache[4110] ?? DecodeString(4110, 83497, 7);
        public static string GetText4111() => Cache[4111] ?? DecodeString(4111, 83504, 7);
        public static string GetText4112() => Cache[4112] ?? DecodeString(4112, 83511, 7);
        public static string GetText4113() => Cache[4113] ?? DecodeString(4113, 83518, 7);
        public static string GetText4114() => Cache[4114] ?? DecodeString(4114, 83525, 7);
        public static string GetText4115() => Cache[4115] ?? DecodeString(4115, 83532, 7);
        public static string GetText4116() => Cache[4116] ?? DecodeString(4116, 83539, 7);
        public static string GetText4117() => Cache[4117] ?? DecodeString(4117, 83546, 7);
        public static string GetText4118() => Cache[4118] ?? DecodeString(4118, 83553, 7);
        public static string GetText4119() => Cache[4119] ?? DecodeString(4119, 83560, 8);
        public static string GetText4120() => Cache[4120] ?? DecodeString(4120, 83568, 7);
        public static string GetText4121() => Cache[4121] ?? DecodeString(4121, 83575, 7);
        public static string GetText4122() => Cache[4122] ?? DecodeString(4122, 83582, 7);
        public static string GetText4123() => Cache[4123] ?? DecodeString(4123, 83589, 10);
        public static string GetText4124() => Cache[4124] ?? DecodeString(4124, 83599, 7);
        public static string GetText4125() => Cache[4125] ?? DecodeString(4125, 83606, 18);
        public static string GetText4126() => Cache[4126] ?? DecodeString(4126, 83624, 7);
        public static string GetText4127() => Cache[4127] ?? DecodeString(4127, 83631, 10);
        public static string GetText4128() => Cache[4128] ?? DecodeString(4128, 83641, 7);
        public static string GetText4129() => Cache[4129] ?? DecodeString(4129, 83648, 10);
        public static string GetText4130() => Cache[4130] ?? DecodeString(4130, 83658, 7);
        public static string GetText4131() => Cache[4131] ?? DecodeString(4131, 83665, 7);
        public static string GetText4132() => Cache[4132] ?? DecodeString(4132, 83672, 7);
        public static string GetText4133() => Cache[4133] ?? DecodeString(4133, 83679, 13);
        public static string GetText4134() => Cache[4134] ?? DecodeString(4134, 83692, 7);
        public static string GetText4135() => Cache[4135] ?? DecodeString(4135, 83699, 7);
        public static string GetText4136() => Cache[4136] ?? DecodeString(4136, 83706, 7);
        public static string GetText4137() => Cache[4137] ?? DecodeString(4137, 83713, 18);
        public static string GetText4138() => Cache[4138] ?? DecodeString(4138, 83731, 7);
        public static string GetText4139() => Cache[4139] ?? DecodeString(4139, 83738, 18);
        public static string GetText4140() => Cache[4140] ?? DecodeString(4140, 83756, 7);
        public static string GetText4141() => Cache[4141] ?? DecodeString(4141, 83763, 7);
        public static string GetText4142() => Cache[4142] ?? DecodeString(4142, 83770, 7);
        /// <summary>
        /// At length 21, this entry takes the range from 83777 up to 83798. The next accessor must
        /// start exactly at 83798, or both entries read the wrong span.
        /// </summary>
        public static string GetText4143() => Cache[4143] ?? DecodeString(4143, 83777, 21);
        public static string GetText4144() => Cache[4144] ?? DecodeString(4144, 83798, 7);
        public static string GetText4145() => Cache[4145] ?? DecodeString(4145, 83805, 10);
        public static string GetText4146() => Cache[4146] ?? DecodeString(4146, 83815, 7);
        public static string GetText4147() => Cache[4147] ?? DecodeString(4147, 83822, 7);
        public static string GetText4148() => Cache[4148] ?? DecodeString(4148, 83829, 7);
        public static string GetText4149() => Cache[4149] ?? DecodeString(4149, 83836, 13);
        public static string GetText4150() => Cache[4150] ?? DecodeString(4150, 83849, 7);
        public static string GetText4151() => Cache[4151] ?? DecodeString(4151, 83856, 13);
        public static string GetText4152() => Cache[4152] ?? DecodeString(4152, 83869, 7);
        public static string GetText4153() => Cache[4153] ?? DecodeString(4153, 83876, 7);
        public static string GetText4154() => Cache[4154] ?? DecodeString(4154, 83883, 7);
        public static string GetText4155() => Cache[4155] ?? DecodeString(4155, 83890, 13);
        public static string GetText4156() => Cache[4156] ?? DecodeString(4156, 83903, 7);
        public static string GetText4157() => Cache[4157] ?? DecodeString(4157, 83910, 13);
        public static string GetText4158() => Cache[4158] ?? DecodeString(4158, 83923, 7);
        public static string GetText4159() => Cache[4159] ?? DecodeString(4159, 83930, 18);
        public static string GetText4160() => Cache[4160] ?? DecodeString(4160, 83948, 7);
        public static string GetText4161() => Cache[4161] ?? DecodeString(4161, 83955, 15);
        public static string GetText4162() => Cache[4162] ?? DecodeString(4162, 83970, 7);
        public static string GetText4163() => Cache[4163] ?? DecodeString(4163, 83977, 13);
        public static string GetText4164() => Cache[4164] ?? DecodeString(4164, 83990, 7);
        public static string GetText4165() => Cache[4165] ?? DecodeString(4165, 83997, 10);
        public static string GetText4166() => Cache[4166] ?? DecodeString(4166, 84007, 7);
        public static string GetText4167() => Cache[4167] ?? DecodeString(4167, 84014, 18);
        public static string GetText4168() => Cache[4168] ?? DecodeString(4168, 84032, 7);
        public static string GetText4169() => Cache[4169] ?? DecodeString(4169, 84039, 7);
        public static string GetText4170() => Cache[4170] ?? DecodeString(4170, 84046, 7);
        public static string GetText4171() => Cache[4171] ?? DecodeString(4171, 84053, 7);
        public static string GetText4172() => Cache[4172] ?? DecodeString(4172, 84060, 7);
        /// <summary>
        /// 84067 plus 21 gives 84088. Entries of length 21 are spread across the range rather than
        /// grouped, so the run has no section where offsets can be computed from a fixed stride.
        /// </summary>
        public static string GetText4173() => Cache[4173] ?? DecodeString(4173, 84067, 21);
        public static string GetText4174() => Cache[4174] ?? DecodeString(4174, 84088, 7);
        public static string GetText4175() => Cache[4175] ?? DecodeString(4175, 84095, 10);
        public static string GetText4176() => Cache[4176] ?? DecodeString(4176, 84105, 7);
        public static string GetText4177() => Cache[4177] ?? DecodeString(4177, 84112, 10);
        public static string GetText4178() => Cache[4178] ?? DecodeString(4178, 84122, 7);
        public static string GetText4179() => Cache[4179] ?? DecodeString(4179, 84129, 8);
        public static string GetText4180() => Cache[4180] ?? DecodeString(4180, 84137, 7);
        public static string GetText4181() => Cache[4181] ?? DecodeString(4181, 84144, 7);
        public static string GetText4182() => Cache[4182] ?? DecodeString(4182, 84151, 7);
        /// <summary>
        /// 84158 plus 21 gives 84179, the start of GetText4184.
        /// </summary>
        public static string GetText4183() => Cache[4183] ?? DecodeString(4183, 84158, 21);
        public static string GetText4184() => Cache[4184] ?? DecodeString(4184, 84179, 7);
        public static string GetText4185() => Cache[4185] ?? DecodeString(4185, 84186, 8);
        public static string GetText4186() => Cache[4186] ?? DecodeString(4186, 84194, 7);
        public static string GetText4187() => Cache[4187] ?? DecodeString(4187, 84201, 8);
        public static string GetText4188() => Cache[4188] ?? DecodeString(4188, 84209, 7);
        public static string GetText4189() => Cache[4189] ?? DecodeString(4189, 84216, 8);
        public static string GetText4190() => Cache[4190] ?? DecodeString(4190, 84224, 7);
        public static string GetText4191() => Cache[4191] ?? DecodeString(4191, 84231, 10);
        public static string GetText4192() => Cache[4192] ?? DecodeString(4192, 84241, 7);
        public static string GetText4193() => Cache[4193] ?? DecodeString(4193, 84248, 7);
        public static string GetText4194() => Cache[4194] ?? DecodeString(4194, 84255, 7);
        public static string GetText4195() => Cache[4195] ?? DecodeString(4195, 84262, 7);
        public static string GetText4196() => Cache[4196] ?? DecodeString(4196, 84269, 7);
        public static string GetText4197() => Cache[4197] ?? DecodeString(4197, 84276, 8);
        public static string GetText4198() => Cache[4198] ?? DecodeString(4198, 84284, 7);
        public static string GetText4199() => Cache[4199] ?? DecodeString(4199, 84291, 7);
        public static string GetText4200() => Cache[4200] ?? DecodeString(4200, 84298, 7);
        public static string GetText4201() => Cache[4201] ?? DecodeString(4201, 84305, 7);
        public static string GetText4202() => Cache[4202] ?? DecodeString(4202, 84312, 7);
        public static string GetText4203() => Cache[4203] ?? DecodeString(4203, 84319, 8);
        public static string GetText4204() => Cache[4204] ?? DecodeString(4204, 84327, 7);
        public static string GetText4205() => Cache[4205] ?? DecodeString(4205, 84334, 7);
        public static string GetText4206() => Cache[4206] ?? DecodeString(4206, 84341, 7);
        public static string GetText4207() => Cache[4207] ?? DecodeString(4207, 84348, 7);
        public static string GetText4208() => Cache[4208] ?? DecodeString(4208, 84355, 7);
        public static string GetText4209() => Cache[4209] ?? DecodeString(4209, 84362, 18);
        public static string GetText4210() => Cache[4210] ?? DecodeString(4210, 84380, 7);
        public static string GetText4211() => Cache[4211] ?? DecodeString(4211, 84387, 10);
        public static string GetText4212() => Cache[4212] ?? DecodeString(4212, 84397, 7);
        public static string GetText4213() => Cache[4213] ?? DecodeString(4213, 84404, 7);
        public static string GetText4214() => Cache[4214] ?? DecodeString(4214, 84411, 7);
        public static string GetText4215() => Cache[4215] ?? DecodeString(4215, 84418, 7);
        public static string GetText4216() => Cache[4216] ?? DecodeString(4216, 84425, 7);
        public static string GetText4217() => Cache[4217] ?? DecodeString(4217, 84432, 7);
        public static string GetText4218() => Cache[4218] ?? DecodeString(4218, 84439, 10);
        public static string GetText4219() => Cache[4219] ?? DecodeString(4219, 84449, 7);
        public static string GetText4220() => Cache[4220] ?? DecodeString(4220, 84456, 10);
        public static string GetText4221() => Cache[4221] ?? DecodeString(4221, 84466, 7);
        public static string GetText4222() => Cache[4222] ?? DecodeString(4222, 84473, 10);
        public static string GetText4223() => Cache[4223] ?? DecodeString(4223, 84483, 7);
        public static string GetText4224() => Cache[4224] ?? DecodeString(4224, 84490, 7);
        public static string GetText4225() => Cache[4225] ?? DecodeString(4225, 84497, 7);
        public static string GetText4226() => Cache[4226] ?? DecodeString(4226, 84504, 7);
        public static string GetText4227() => Cache[4227] ?? DecodeString(4227, 84511, 7);
        public static string GetText4228() => Cache[4228] ?? DecodeString(4228, 84518, 8);
        public static string GetText4229() => Cache[4229] ?? DecodeString(4229, 84526, 7);
        public static string GetText4230() => Cache[4230] ?? DecodeString(4230, 84533, 10);
        public static string GetText4231() => Cache[4231] ?? DecodeString(4231, 84543, 7);
        public static string GetText4232() => Cache[4232] ?? DecodeString(4232, 84550, 10);
        public static string GetText4233() => Cache[4233] ?? DecodeString(4233, 84560, 7);
        public static string GetText4234() => Cache[4234] ?? DecodeString(4234, 84567, 7);
        public static string GetText4235() => Cache[4235] ?? DecodeString(4235, 84574, 7);
        public static string GetText4236() => Cache[4236] ?? DecodeString(4236, 84581, 10);
        public static string GetText4237() => Cache[4237] ?? DecodeString(4237, 84591, 7);
        public static string GetText4238() => Cache[4238] ?? DecodeString(4238, 84598, 7);
        public static string GetText4239() => Cache[4239] ?? DecodeString(4239, 84605, 7);
        public static string GetText4240() => Cache[4240] ?? DecodeString(4240, 84612, 8);
        public static string GetText4241() => Cache[4241] ?? DecodeString(4241, 84620, 7);
        public static string GetText4242() => Cache[4242] ?? DecodeString(4242, 84627, 7);
        public static string GetText4243() => Cache[4243] ?? DecodeString(4243, 84634, 7);
        public static string GetText4244() => Cache[4244] ?? DecodeString(4244, 84641, 18);
        public static string GetText4245() => Cache[4245] ?? DecodeString(4245, 84659, 7);
        public static string GetText4246() => Cache[4246] ?? DecodeString(4246, 84666, 7);
        public static string GetText4247() => Cache[4247] ?? DecodeString(4247, 84673, 7);
        public static string GetText4248() => Cache[4248] ?? DecodeString(4248, 84680, 7);
        public static string GetText4249() => Cache[4249] ?? DecodeString(4249, 84687, 7);
        public static string GetText4250() => Cache[4250] ?? DecodeString(4250, 84694, 8);
        public static string GetText4251() => Cache[4251] ?? DecodeString(4251, 84702, 7);
        public static string GetText4252() => Cache[4252] ?? DecodeString(4252, 84709, 8);
        public static string GetText4253() => Cache[4253] ?? DecodeString(4253, 84717, 7);
        public static string GetText4254() => Cache[4254] ?? DecodeString(4254, 84724, 7);
        public static string GetText4255() => Cache[4255] ?? DecodeString(4255, 84731, 7);
        public static string GetText4256() => Cache[4256] ?? DecodeString(4256, 84738, 18);
        public static string GetText4257() => Cache[4257] ?? DecodeString(4257, 84756, 7);
        public static string GetText4258() => Cache[4258] ?? DecodeString(4258, 84763, 7);
        public static string GetText4259() => Cache[4259] ?? DecodeString(4259, 84770, 7);
        public static string GetText4260() => Cache[4260] ?? DecodeString(4260, 84777, 10);
        public static string GetText4261() => Cache[4261] ?? DecodeString(4261, 84787, 7);
        public static string GetText4262() => Cache[4262] ?? DecodeString(4262, 84794, 18);
        public static string GetText4263() => Cache[4263] ?? DecodeString(4263, 84812, 7);
        public static string GetText4264() => Cache[4264] ?? DecodeString(4264, 84819, 18);
        public static string GetText4265() => Cache[4265] ?? DecodeString(4265, 84837, 7);
        public static string GetText4266() => Cache[4266] ?? DecodeString(4266, 84844, 13);
        public static string GetText4267() => Cache[4267] ?? DecodeString(4267, 84857, 7);
        public static string GetText4268() => Cache[4268] ?? DecodeString(4268, 84864, 10);
        public static string GetText4269() => Cache[4269] ?? DecodeString(4269, 84874, 7);
        public static string GetText4270() => Cache[4270] ?? DecodeString(4270, 84881, 7);
        public static string GetText4271() => Cache[4271] ?? DecodeString(4271, 84888, 7);
        public static string GetText4272() => Cache[4272] ?? DecodeString(4272, 84895, 10);
        public static string GetText4273() => Cache[4273] ?? DecodeString(4273, 84905, 7);
        public static string GetText4274() => Cache[4274] ?? DecodeString(4274, 84912, 7);
        public static string GetText4275() => Cache[4275] ?? DecodeString(4275, 84919, 7);
        public static string GetText4276() => Cache[4276] ?? DecodeString(4276, 84926, 15);
        public static string GetText4277() => Cache[4277] ?? DecodeString(4277, 84941, 7);
        public static string GetText4278() => Cache[4278] ?? DecodeString(4278, 84948, 7);
        public static string GetText4279() => Cache[4279] ?? DecodeString(4279, 84955, 7);
        public static string GetText4280() => Cache[4280] ?? DecodeString(4280, 84962, 13);
        public static string GetText4281() => Cache[4281] ?? DecodeString(4281, 84975, 7);
        public static string GetText4282() => Cache[4282] ?? DecodeString(4282, 84982, 13);
        public static string GetText4283() => Cache[4283] ?? DecodeString(4283, 84995, 7);
        public static string GetText4284() => Cache[4284] ?? DecodeString(4284, 85002, 13);
        public static string GetText4285() => Cache[4285] ?? DecodeString(4285, 85015, 7);
        /// <summary>
        /// 85022 plus 21 gives 85043. An entry added or removed between two accessors breaks this
        /// sum for every line that follows.
        /// </summary>
        public static string GetText4286() => Cache[4286] ?? DecodeString(4286, 85022, 21);
        public static string GetText4287() => Cache[4287] ?? DecodeString(4287, 85043, 7);
        public static string GetText4288() => Cache[4288] ?? DecodeString(4288, 85050, 10);
        public static string GetText4289() => Cache[4289] ?? DecodeString(4289, 85060, 7);
        public static string GetText4290() => Cache[4290] ?? DecodeString(4290, 85067, 13);
        public static string GetText4291() => Cache[4291] ?? DecodeString(4291, 85080, 7);
        public static string GetText4292() => Cache[4292] ?? DecodeString(4292, 85087, 13);
        public static string GetText4293() => Cache[4293] ?? DecodeString(4293, 85100, 7);
        public static string GetText4294() => Cache[4294] ?? DecodeString(4294, 85107, 10);
        public static string GetText4295() => Cache[4295] ?? DecodeString(4295, 85117, 7);
        public static string GetText4296() => Cache[4296] ?? DecodeString(4296, 85124, 8);
        public static string GetText4297() => Cache[4297] ?? DecodeString(4297, 85132, 7);
        public static string GetText4298() => Cache[4298] ?? DecodeString(4298, 85139, 8);
        public static string GetText4299() => Cache[4299] ?? DecodeString(4299, 85147, 7);
        public static string GetText4300() => Cache[4300] ?? DecodeString(4300, 85154, 7);
        public static string GetText4301() => Cache[4301] ?? DecodeString(4301, 85161, 7);
        public static string GetText4302() => Cache[4302] ?? DecodeString(4302, 85168, 10);
        public static string GetText4303() => Cache[4303] ?? DecodeString(4303, 85178, 7);
        public static string GetText4304() => Cache[4304] ?? DecodeString(4304, 85185, 7);
        public static string GetText4305() => Cache[4305] ?? DecodeString(4305, 85192, 10);
        public static string GetText4306() => Cache[4306] ?? DecodeString(4306, 85202, 7);
        public static string GetText4307() => Cache[4307] ?? DecodeString(4307, 85209, 7);
        public static string GetText4308() => Cache[4308] ?? DecodeString(4308, 85216, 7);
        public static string GetText4309() => Cache[4309] ?? DecodeString(4309, 85223, 18);
        public static string GetText4310() => Cache[4310] ?? DecodeString(4310, 85241, 7);
        public static string GetText4311() => Cache[4311] ?? DecodeString(4311, 85248, 18);
        public static string GetText4312() => Cache[4312] ?? DecodeString(4312, 85266, 7);
        public static string GetText4313() => Cache[4313] ?? DecodeString(4313, 85273, 18);
        public static string GetText4314() => Cache[4314] ?? DecodeString(4314, 85291, 7);
        public static string GetText4315() => Cache[4315] ?? DecodeString(4315, 85298, 13);
        public static string GetText4316() => Cache[4316] ?? DecodeString(4316, 85311, 7);
        public static string GetText4317() => Cache[4317] ?? DecodeString(4317, 85318, 13);
        public static string GetText4318() => Cache[4318] ?? DecodeString(4318, 85331, 7);
        public static string GetText4319() => Cache[4319] ?? DecodeString(4319, 85338, 7);
        public static string GetText4320() => Cache[4320] ?? DecodeString(4320, 85345, 7);
        /// <summary>
        /// 85352 plus 21 gives 85373, the start of GetText4322.
        /// </summary>
        public static string GetText4321() => Cache[4321] ?? DecodeString(4321, 85352, 21);
        public static string GetText4322() => Cache[4322] ?? DecodeString(4322, 85373, 7);
        public static string GetText4323() => Cache[4323] ?? DecodeString(4323, 85380, 13);
        public static string GetText4324() => Cache[4324] ?? DecodeString(4324, 85393, 7);
        /// <summary>
        /// Length 19 appears only at a few places, such as here and GetText4367. 85400 plus 19
        /// gives 85419, the start of GetText4326.
        /// </summary>
        public static string GetText4325() => Cache[4325] ?? DecodeString(4325, 85400, 19);
        public static string GetText4326() => Cache[4326] ?? DecodeString(4326, 85419, 7);
        public static string GetText4327() => Cache[4327] ?? DecodeString(4327, 85426, 8);
        public static string GetText4328() => Cache[4328] ?? DecodeString(4328, 85434, 7);
        /// <summary>
        /// 85441 plus 24 gives 85465. The next entry starts there with length 7.
        /// </summary>
        public static string GetText4329() => Cache[4329] ?? DecodeString(4329, 85441, 24);
        public static string GetText4330() => Cache[4330] ?? DecodeString(4330, 85465, 7);
        public static string GetText4331() => Cache[4331] ?? DecodeString(4331, 85472, 13);
        public static string GetText4332() => Cache[4332] ?? DecodeString(4332, 85485, 7);
        public static string GetText4333() => Cache[4333] ?? DecodeString(4333, 85492, 24);
        public static string GetText4334() => Cache[4334] ?? DecodeString(4334, 85516, 7);
        public static string GetText4335() => Cache[4335] ?? DecodeString(4335, 85523, 13);
        public static string GetText4336() => Cache[4336] ?? DecodeString(4336, 85536, 7);
        public static string GetText4337() => Cache[4337] ?? DecodeString(4337, 85543, 10);
        public static string GetText4338() => Cache[4338] ?? DecodeString(4338, 85553, 7);
        public static string GetText4339() => Cache[4339] ?? DecodeString(4339, 85560, 24);
        public static string GetText4340() => Cache[4340] ?? DecodeString(4340, 85584, 7);
        public static string GetText4341() => Cache[4341] ?? DecodeString(4341, 85591, 13);
        public static string GetText4342() => Cache[4342] ?? DecodeString(4342, 85604, 7);
        public static string GetText4343() => Cache[4343] ?? DecodeString(4343, 85611, 7);
        public static string GetText4344() => Cache[4344] ?? DecodeString(4344, 85618, 7);
        public static string GetText4345() => Cache[4345] ?? DecodeString(4345, 85625, 18);
        public static string GetText4346() => Cache[4346] ?? DecodeString(4346, 85643, 7);
        public static string GetText4347() => Cache[4347] ?? DecodeString(4347, 85650, 8);
        public static string GetText4348() => Cache[4348] ?? DecodeString(4348, 85658, 7);
        public static string GetText4349() => Cache[4349] ?? DecodeString(4349, 85665, 24);
        public static string GetText4350() => Cache[4350] ?? DecodeString(4350, 85689, 7);
        public static string GetText4351() => Cache[4351] ?? DecodeString(4351, 85696, 10);
        public static string GetText4352() => Cache[4352] ?? DecodeString(4352, 85706, 7);
        public static string GetText4353() => Cache[4353] ?? DecodeString(4353, 85713, 10);
        public static string GetText4354() => Cache[4354] ?? DecodeString(4354, 85723, 7);
        public static string GetText4355() => Cache[4355] ?? DecodeString(4355, 85730, 13);
        public static string GetText4356() => Cache[4356] ?? DecodeString(4356, 85743, 7);
        public static string GetText4357() => Cache[4357] ?? DecodeString(4357, 85750, 8);
        public static string GetText4358() => Cache[4358] ?? DecodeString(4358, 85758, 7);
        /// <summary>
        /// At length 4, this is the shortest entry shown. 85765 plus 4 gives 85769, where
        /// GetText4360 begins.
        /// </summary>
        public static string GetText4359() => Cache[4359] ?? DecodeString(4359, 85765, 4);
        public static string GetText4360() => Cache[4360] ?? DecodeString(4360, 85769, 7);
        /// <summary>
        /// This is also length 4. 85776 plus 4 gives 85780 for GetText4362, so the chain stays
        /// unbroken through both short entries.
        /// </summary>
        public static string GetText4361() => Cache[4361] ?? DecodeString(4361, 85776, 4);
        public static string GetText4362() => Cache[4362] ?? DecodeString(4362, 85780, 7);
        public static string GetText4363() => Cache[4363] ?? DecodeString(4363, 85787, 15);
        public static string GetText4364() => Cache[4364] ?? DecodeString(4364, 85802, 7);
        /// <summary>
        /// 85809 plus 21 gives 85830. The next accessor, GetText4366, must start exactly there.
        /// </summary>
        public static string GetText4365() => Cache[4365] ?? DecodeString(4365, 85809, 21);
        public static string GetText4366() => Cache[4366] ?? DecodeString(4366, 85830, 7);
        /// <summary>
        /// 85837 plus 19 gives 85856, which GetText4368 uses as its start.
        /// </summary>
        public static string GetText4367() => Cache[4367] ?? DecodeString(4367, 85837, 19);
        public static string GetText4368() => Cache[4368] ?? DecodeString(4368, 85856, 7);
        public static string GetText4369() => Cache[4369] ?? DecodeString(4369, 85863, 7);
        public static string GetText4370() => Cache[4370] ?? DecodeString(4370, 85870, 7);
        public static string GetText4371() => Cache[4371] ?? DecodeString(4371, 85877, 8);
        public static string GetText4372() => Cache[4372] ?? DecodeString(4372, 85885, 7);
        public static string GetText4373() => Cache[4373] ?? DecodeString(4373, 85892, 8);
        public static string GetText4374() => Cache[4374] ?? DecodeString(4374, 85900, 7);
        public static string GetText4375() => Cache[4375] ?? DecodeString(4375, 85907, 10);
        public static string GetText4376() => Cache[4376] ?? DecodeString(4376, 85917, 7);
        public static string GetText4377() => Cache[4377] ?? DecodeString(4377, 85924, 15);
        public static string GetText4378() => Cache[4378] ?? DecodeString(4378, 85939, 7);
        public static string GetText4379() => Cache[4379] ?? DecodeString(4379, 85946, 7);
        public static string GetText4380() => Cache[4380] ?? DecodeString(4380, 85953, 13);
        public static string GetText4381() => Cache[4381] ?? DecodeString(4381, 85966, 7);
        public static string GetText4382() => Cache[4382] ?? DecodeString(4382, 85973, 13);
        public static string GetText4383() => Cache[4383] ?? DecodeString(4383, 85986, 7);
        public static string GetText4384() => Cache[4384] ?? DecodeString(4384, 85993, 15);
        public static string GetText4385() => Cache[4385] ?? DecodeString(4385, 86008, 7);
        public static string GetText4386() => Cache[4386] ?? DecodeString(4386, 86015, 10);
        public static string GetText4387() => Cache[4387] ?? DecodeString(4387, 86025, 7);
        public static string GetText4388() => Cache[4388] ?? DecodeString(4388, 86032, 7);
        public static string GetText4389() => Cache[4389] ?? DecodeString(4389, 86039, 7);
        public static string GetText4390() => Cache[4390] ?? DecodeString(4390, 86046, 8);
        public static string GetText4391() => Cache[4391] ?? DecodeString(4391, 86054, 7);
        public static string GetText4392() => Cache[4392] ?? DecodeString(4392, 86061, 7);
        public static string GetText4393() => Cache[4393] ?? DecodeString(4393, 86068, 7);
        public static string GetText4394() => Cache[4394] ?? DecodeString(4394, 86075, 15);
        public static string GetText4395() => Cache[4395] ?? DecodeString(4395, 86090, 7);
        public static string GetText4396() => Cache[4396] ?? DecodeString(4396, 86097, 7);
        public static string GetText4397() => Cache[4397] ?? DecodeString(4397, 86104, 7);
        /// <summary>
        /// This is the last entry in this part of the table. It covers 86111 up to 86124, so an
        /// entry appended after it would start at 86124.
        /// </summary>
        public static string GetText4398() => Cache[4398] ?? DecodeString(4398, 86111, 13);
    }
}
