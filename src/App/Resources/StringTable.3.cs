namespace App.Resources
{
    internal partial class StringTable
    {
        /// <summary>
        /// Every accessor in this part has the same shape: return the string already held in
        /// StringCache at the accessor's own id, or else call DecodeAndCache with that id and two
        /// further numbers. The id must match in three places: the method name, the cache index and
        /// the first argument. If a copied accessor changes one of them but not the others, it
        /// reads one slot and fills another.
        /// </summary>
        public static string LoadString4401()
        {
            // The ?? operator runs DecodeAndCache only when the slot is null. A non-null cached
            // string is returned with no further work. If the slot is still null after
            // DecodeAndCache returns, the next call runs DecodeAndCache again, because nothing
            // here records that an attempt was made.
            return StringCache[4401] ?? DecodeAndCache(4401, 73003, 7);
        }

        /// <summary>
        /// All accessors are public static members of an internal class, so they can be called only
        /// from within the same assembly, and no instance is needed.
        /// </summary>
        public static string LoadString4402()
        {
            // The second arguments form an unbroken chain through this part. Each one equals the
            // previous call's second argument plus its third. Here 73003 + 7 = 73010. Changing any
            // third argument means moving every later second argument by the same difference, or
            // the chain no longer holds.
            return StringCache[4402] ?? DecodeAndCache(4402, 73010, 7);
        }

        public static string LoadString4403()
        {
            return StringCache[4403] ?? DecodeAndCache(4403, 73017, 7);
        }

        public static string LoadString4404()
        {
            // A third argument of 10 moves the next second argument by 10, so 73024 + 10 = 73034
            // for the call that follows.
            return StringCache[4404] ?? DecodeAndCache(4404, 73024, 10);
        }

        public static string LoadString4405()
        {
            return StringCache[4405] ?? DecodeAndCache(4405, 73034, 7);
        }

        public static string LoadString4406()
        {
            // This pair is 73041 and 15, and the next call starts at 73041 + 15 = 73056.
            return StringCache[4406] ?? DecodeAndCache(4406, 73041, 15);
        }

        public static string LoadString4407()
        {
            return StringCache[4407] ?? DecodeAndCache(4407, 73056, 7);
        }

        public static string LoadString4408()
        {
            return StringCache[4408] ?? DecodeAndCache(4408, 73063, 8);
        }

        public static string LoadString4409()
        {
            return StringCache[4409] ?? DecodeAndCache(4409, 73071, 7);
        }

        public static string LoadString4410()
        {
            return StringCache[4410] ?? DecodeAndCache(4410, 73078, 7);
        }

        public static string LoadString4411()
        {
            return StringCache[4411] ?? DecodeAndCache(4411, 73085, 7);
        }

        public static string LoadString4412()
        {
            return StringCache[4412] ?? DecodeAndCache(4412, 73092, 10);
        }

        public static string LoadString4413()
        {
            return StringCache[4413] ?? DecodeAndCache(4413, 73102, 7);
        }

        public static string LoadString4414()
        {
            return StringCache[4414] ?? DecodeAndCache(4414, 73109, 8);
        }

        public static string LoadString4415()
        {
            return StringCache[4415] ?? DecodeAndCache(4415, 73117, 7);
        }

        public static string LoadString4416()
        {
            // 73124 + 13 = 73137, which the following accessor uses as its second argument.
            return StringCache[4416] ?? DecodeAndCache(4416, 73124, 13);
        }

        public static string LoadString4417()
        {
            return StringCache[4417] ?? DecodeAndCache(4417, 73137, 7);
        }

        public static string LoadString4418()
        {
            return StringCache[4418] ?? DecodeAndCache(4418, 73144, 10);
        }

        public static string LoadString4419()
        {
            return StringCache[4419] ?? DecodeAndCache(4419, 73154, 7);
        }

        public static string LoadString4420()
        {
            return StringCache[4420] ?? DecodeAndCache(4420, 73161, 13);
        }

        public static string LoadString4421()
        {
            return StringCache[4421] ?? DecodeAndCache(4421, 73174, 7);
        }

        public static string LoadString4422()
        {
            return StringCache[4422] ?? DecodeAndCache(4422, 73181, 10);
        }

        public static string LoadString4423()
        {
            return StringCache[4423] ?? DecodeAndCache(4423, 73191, 7);
        }

        public static string LoadString4424()
        {
            return StringCache[4424] ?? DecodeAndCache(4424, 73198, 15);
        }

        public static string LoadString4425()
        {
            return StringCache[4425] ?? DecodeAndCache(4425, 73213, 7);
        }

        public static string LoadString4426()
        {
            return StringCache[4426] ?? DecodeAndCache(4426, 73220, 7);
        }

        public static string LoadString4427()
        {
            return StringCache[4427] ?? DecodeAndCache(4427, 73227, 7);
        }

        public static string LoadString4428()
        {
            return StringCache[4428] ?? DecodeAndCache(4428, 73234, 7);
        }

        public static string LoadString4429()
        {
            return StringCache[4429] ?? DecodeAndCache(4429, 73241, 7);
        }

        public static string LoadString4430()
        {
            return StringCache[4430] ?? DecodeAndCache(4430, 73248, 13);
        }

        public static string LoadString4431()
        {
            return StringCache[4431] ?? DecodeAndCache(4431, 73261, 7);
        }

        public static string LoadString4432()
        {
            return StringCache[4432] ?? DecodeAndCache(4432, 73268, 8);
        }

        public static string LoadString4433()
        {
            return StringCache[4433] ?? DecodeAndCache(4433, 73276, 7);
        }

        public static string LoadString4434()
        {
            return StringCache[4434] ?? DecodeAndCache(4434, 73283, 10);
        }

        public static string LoadString4435()
        {
            return StringCache[4435] ?? DecodeAndCache(4435, 73293, 7);
        }

        public static string LoadString4436()
        {
            return StringCache[4436] ?? DecodeAndCache(4436, 73300, 10);
        }

        public static string LoadString4437()
        {
            return StringCache[4437] ?? DecodeAndCache(4437, 73310, 7);
        }

        public static string LoadString4438()
        {
            return StringCache[4438] ?? DecodeAndCache(4438, 73317, 10);
        }

        public static string LoadString4439()
        {
            return StringCache[4439] ?? DecodeAndCache(4439, 73327, 7);
        }

        public static string LoadString4440()
        {
            return StringCache[4440] ?? DecodeAndCache(4440, 73334, 13);
        }

        public static string LoadString4441()
        {
            return StringCache[4441] ?? DecodeAndCache(4441, 73347, 7);
        }

        public static string LoadString4442()
        {
            return StringCache[4442] ?? DecodeAndCache(4442, 73354, 7);
        }

        public static string LoadString4443()
        {
            return StringCache[4443] ?? DecodeAndCache(4443, 73361, 7);
        }

        public static string LoadString4444()
        {
            return StringCache[4444] ?? DecodeAndCache(4444, 73368, 8);
        }

        public static string LoadString4445()
        {
            return StringCache[4445] ?? DecodeAndCache(4445, 73376, 7);
        }

        public static string LoadString4446()
        {
            // Third arguments are not fixed per accessor. This one is 18, so the next call begins
            // at 73383 + 18 = 73401, not at the 7-step seen around it.
            return StringCache[4446] ?? DecodeAndCache(4446, 73383, 18);
        }

        public static string LoadString4447()
        {
            return StringCache[4447] ?? DecodeAndCache(4447, 73401, 7);
        }

        public static string LoadString4448()
        {
            return StringCache[4448] ?? DecodeAndCache(4448, 73408, 10);
        }

        public static string LoadString4449()
        {
            return StringCache[4449] ?? DecodeAndCache(4449, 73418, 7);
        }

        public static string LoadString4450()
        {
            // 73425 + 19 = 73444. A mistyped 18 or 20 here would shift every second argument after
            // it by one unless they were all edited too.
            return StringCache[4450] ?? DecodeAndCache(4450, 73425, 19);
        }

        public static string LoadString4451()
        {
            return StringCache[4451] ?? DecodeAndCache(4451, 73444, 7);
        }

        public static string LoadString4452()
        {
            return StringCache[4452] ?? DecodeAndCache(4452, 73451, 10);
        }

        public static string LoadString4453()
        {
            return StringCache[4453] ?? DecodeAndCache(4453, 73461, 7);
        }

        public static string LoadString4454()
        {
            return StringCache[4454] ?? DecodeAndCache(4454, 73468, 7);
        }

        public static string LoadString4455()
        {
            return StringCache[4455] ?? DecodeAndCache(4455, 73475, 7);
        }

        public static string LoadString4456()
        {
            return StringCache[4456] ?? DecodeAndCache(4456, 73482, 19);
        }

        public static string LoadString4457()
        {
            return StringCache[4457] ?? DecodeAndCache(4457, 73501, 7);
        }

        public static string LoadString4458()
        {
            return StringCache[4458] ?? DecodeAndCache(4458, 73508, 10);
        }

        public static string LoadString4459()
        {
            return StringCache[4459] ?? DecodeAndCache(4459, 73518, 7);
        }

        public static string LoadString4460()
        {
            return StringCache[4460] ?? DecodeAndCache(4460, 73525, 8);
        }

        public static string LoadString4461()
        {
            return StringCache[4461] ?? DecodeAndCache(4461, 73533, 7);
        }

        public static string LoadString4462()
        {
            return StringCache[4462] ?? DecodeAndCache(4462, 73540, 13);
        }

        public static string LoadString4463()
        {
            return StringCache[4463] ?? DecodeAndCache(4463, 73553, 7);
        }

        public static string LoadString4464()
        {
            return StringCache[4464] ?? DecodeAndCache(4464, 73560, 13);
        }

        public static string LoadString4465()
        {
            return StringCache[4465] ?? DecodeAndCache(4465, 73573, 7);
        }

        public static string LoadString4466()
        {
            return StringCache[4466] ?? DecodeAndCache(4466, 73580, 7);
        }

        public static string LoadString4467()
        {
            return StringCache[4467] ?? DecodeAndCache(4467, 73587, 7);
        }

        public static string LoadString4468()
        {
            return StringCache[4468] ?? DecodeAndCache(4468, 73594, 15);
        }

        public static string LoadString4469()
        {
            return StringCache[4469] ?? DecodeAndCache(4469, 73609, 7);
        }

        public static string LoadString4470()
        {
            return StringCache[4470] ?? DecodeAndCache(4470, 73616, 10);
        }

        public static string LoadString4471()
        {
            return StringCache[4471] ?? DecodeAndCache(4471, 73626, 7);
        }

        public static string LoadString4472()
        {
            return StringCache[4472] ?? DecodeAndCache(4472, 73633, 13);
        }

        public static string LoadString4473()
        {
            return StringCache[4473] ?? DecodeAndCache(4473, 73646, 7);
        }

        public static string LoadString4474()
        {
            return StringCache[4474] ?? DecodeAndCache(4474, 73653, 7);
        }

        public static string LoadString4475()
        {
            return StringCache[4475] ?? DecodeAndCache(4475, 73660, 7);
        }

        public static string LoadString4476()
        {
            return StringCache[4476] ?? DecodeAndCache(4476, 73667, 10);
        }

        public static string LoadString4477()
        {
            return StringCache[4477] ?? DecodeAndCache(4477, 73677, 7);
        }

        public static string LoadString4478()
        {
            return StringCache[4478] ?? DecodeAndCache(4478, 73684, 15);
        }

        public static string LoadString4479()
        {
            return StringCache[4479] ?? DecodeAndCache(4479, 73699, 7);
        }

        public static string LoadString4480()
        {
            return StringCache[4480] ?? DecodeAndCache(4480, 73706, 8);
        }

        public static string LoadString4481()
        {
            return StringCache[4481] ?? DecodeAndCache(4481, 73714, 7);
        }

        public static string LoadString4482()
        {
            return StringCache[4482] ?? DecodeAndCache(4482, 73721, 15);
        }

        public static string LoadString4483()
        {
            return StringCache[4483] ?? DecodeAndCache(4483, 73736, 7);
        }

        public static string LoadString4484()
        {
            return StringCache[4484] ?? DecodeAndCache(4484, 73743, 7);
        }

        public static string LoadString4485()
        {
            return StringCache[4485] ?? DecodeAndCache(4485, 73750, 7);
        }

        public static string LoadString4486()
        {
            return StringCache[4486] ?? DecodeAndCache(4486, 73757, 8);
        }

        public static string LoadString4487()
        {
            return StringCache[4487] ?? DecodeAndCache(4487, 73765, 7);
        }

        public static string LoadString4488()
        {
            return StringCache[4488] ?? DecodeAndCache(4488, 73772, 8);
        }

        public static string LoadString4489()
        {
            return StringCache[4489] ?? DecodeAndCache(4489, 73780, 7);
        }

        public static string LoadString4490()
        {
            // With a third argument of 21, the next call starts at 73787 + 21 = 73808.
            return StringCache[4490] ?? DecodeAndCache(4490, 73787, 21);
        }

        public static string LoadString4491()
        {
            return StringCache[4491] ?? DecodeAndCache(4491, 73808, 7);
        }

        public static string LoadString4492()
        {
            return StringCache[4492] ?? DecodeAndCache(4492, 73815, 18);
        }

        public static string LoadString4493()
        {
            return StringCache[4493] ?? DecodeAndCache(4493, 73833, 7);
        }

        public static string LoadString4494()
        {
            return StringCache[4494] ?? DecodeAndCache(4494, 73840, 8);
        }

        public static string LoadString4495()
        {
            return StringCache[4495] ?? DecodeAndCache(4495, 73848, 7);
        }

        public static string LoadString4496()
        {
            return StringCache[4496] ?? DecodeAndCache(4496, 73855, 7);
        }

        public static string LoadString4497()
        {
            return StringCache[4497] ?? DecodeAndCache(4497, 73862, 7);
        }

        public static string LoadString4498()
        {
            return StringCache[4498] ?? DecodeAndCache(4498, 73869, 13);
        }

        public static string LoadString4499()
        {
            return StringCache[4499] ?? DecodeAndCache(4499, 73882, 7);
        }

        public static string LoadString4500()
        {
            return StringCache[4500] ?? DecodeAndCache(4500, 73889, 8);
        }

        public static string LoadString4501()
        {
            return StringCache[4501] ?? DecodeAndCache(4501, 73897, 7);
        }

        public static string LoadString4502()
        {
            return StringCache[4502] ?? DecodeAndCache(4502, 73904, 7);
        }

        public static string LoadString4503()
        {
            return StringCache[4503] ?? DecodeAndCache(4503, 73911, 7);
        }

        public static string LoadString4504()
        {
            return StringCache[4504] ?? DecodeAndCache(4504, 73918, 15);
        }

        public static string LoadString4505()
        {
            return StringCache[4505] ?? DecodeAndCache(4505, 73933, 7);
        }

        public static string LoadString4506()
        {
            return StringCache[4506] ?? DecodeAndCache(4506, 73940, 7);
        }

        public static string LoadString4507()
        {
            return StringCache[4507] ?? DecodeAndCache(4507, 73947, 7);
        }

        public static string LoadString4508()
        {
            return StringCache[4508] ?? DecodeAndCache(4508, 73954, 13);
        }

        public static string LoadString4509()
        {
            return StringCache[4509] ?? DecodeAndCache(4509, 73967, 7);
        }

        public static string LoadString4510()
        {
            // This is the smallest third argument in the part, 4. The next second argument is
            // 73974 + 4 = 73978, so short entries still advance the chain by exactly their third
            // argument.
            return StringCache[4510] ?? DecodeAndCache(4510, 73974, 4);
        }

        public static string LoadString4511()
        {
            return StringCache[4511] ?? DecodeAndCache(4511, 73978, 7);
        }

        public static string LoadString4512()
        {
            return StringCache[4512] ?? DecodeAndCache(4512, 73985, 10);
        }

        public static string LoadString4513()
        {
            return StringCache[4513] ?? DecodeAndCache(4513, 73995, 7);
        }

        public static string LoadString4514()
        {
            return StringCache[4514] ?? DecodeAndCache(4514, 74002, 7);
        }

        public static string LoadString4515()
        {
            return StringCache[4515] ?? DecodeAndCache(4515, 74009, 8);
        }

        public static string LoadString4516()
        {
            return StringCache[4516] ?? DecodeAndCache(4516, 74017, 7);
        }

        public static string LoadString4517()
        {
            // 74024 + 21 = 74045. The accessors on either side both use 7, so a large value can
            // sit between small ones.
            return StringCache[4517] ?? DecodeAndCache(4517, 74024, 21);
        }

        public static string LoadString4518()
        {
            return StringCache[4518] ?? DecodeAndCache(4518, 74045, 7);
        }

        public static string LoadString4519()
        {
            return StringCache[4519] ?? DecodeAndCache(4519, 74052, 19);
        }

        public static string LoadString4520()
        {
            return StringCache[4520] ?? DecodeAndCache(4520, 74071, 7);
        }

        public static string LoadString4521()
        {
            return StringCache[4521] ?? DecodeAndCache(4521, 74078, 15);
        }

        public static string LoadString4522()
        {
            return StringCache[4522] ?? DecodeAndCache(4522, 74093, 7);
        }

        public static string LoadString4523()
        {
            return StringCache[4523] ?? DecodeAndCache(4523, 74100, 13);
        }

        public static string LoadString4524()
        {
            return StringCache[4524] ?? DecodeAndCache(4524, 74113, 7);
        }

        public static string LoadString4525()
        {
            return StringCache[4525] ?? DecodeAndCache(4525, 74120, 7);
        }

        public static string LoadString4526()
        {
            return StringCache[4526] ?? DecodeAndCache(4526, 74127, 7);
        }

        public static string LoadString4527()
        {
            return StringCache[4527] ?? DecodeAndCache(4527, 74134, 7);
        }

        public static string LoadString4528()
        {
            return StringCache[4528] ?? DecodeAndCache(4528, 74141, 7);
        }

        public static string LoadString4529()
        {
            return StringCache[4529] ?? DecodeAndCache(4529, 74148, 10);
        }

        public static string LoadString4530()
        {
            return StringCache[4530] ?? DecodeAndCache(4530, 74158, 7);
        }

        public static string LoadString4531()
        {
            return StringCache[4531] ?? DecodeAndCache(4531, 74165, 19);
        }

        public static string LoadString4532()
        {
            return StringCache[4532] ?? DecodeAndCache(4532, 74184, 7);
        }

        public static string LoadString4533()
        {
            return StringCache[4533] ?? DecodeAndCache(4533, 74191, 18);
        }

        public static string LoadString4534()
        {
            return StringCache[4534] ?? DecodeAndCache(4534, 74209, 7);
        }

        public static string LoadString4535()
        {
            return StringCache[4535] ?? DecodeAndCache(4535, 74216, 10);
        }

        public static string LoadString4536()
        {
            return StringCache[4536] ?? DecodeAndCache(4536, 74226, 7);
        }

        public static string LoadString4537()
        {
            return StringCache[4537] ?? DecodeAndCache(4537, 74233, 8);
        }

        public static string LoadString4538()
        {
            return StringCache[4538] ?? DecodeAndCache(4538, 74241, 7);
        }

        public static string LoadString4539()
        {
            return StringCache[4539] ?? DecodeAndCache(4539, 74248, 18);
        }

        public static string LoadString4540()
        {
            return StringCache[4540] ?? DecodeAndCache(4540, 74266, 7);
        }

        public static string LoadString4541()
        {
            return StringCache[4541] ?? DecodeAndCache(4541, 74273, 10);
        }

        public static string LoadString4542()
        {
            return StringCache[4542] ?? DecodeAndCache(4542, 74283, 7);
        }

        public static string LoadString4543()
        {
            return StringCache[4543] ?? DecodeAndCache(4543, 74290, 13);
        }

        public static string LoadString4544()
        {
            return StringCache[4544] ?? DecodeAndCache(4544, 74303, 7);
        }

        public static string LoadString4545()
        {
            return StringCache[4545] ?? DecodeAndCache(4545, 74310, 10);
        }

        public static string LoadString4546()
        {
            return StringCache[4546] ?? DecodeAndCache(4546, 74320, 7);
        }

        public static string LoadString4547()
        {
            return StringCache[4547] ?? DecodeAndCache(4547, 74327, 7);
        }

        public static string LoadString4548()
        {
            return StringCache[4548] ?? DecodeAndCache(4548, 74334, 7);
        }

        public static string LoadString4549()
        {
            return StringCache[4549] ?? DecodeAndCache(4549, 74341, 7);
        }

        public static string LoadString4550()
        {
            return StringCache[4550] ?? DecodeAndCache(4550, 74348, 7);
        }

        public static string LoadString4551()
        {
            return StringCache[4551] ?? DecodeAndCache(4551, 74355, 7);
        }

        public static string LoadString4552()
        {
            return StringCache[4552] ?? DecodeAndCache(4552, 74362, 7);
        }

        public static string LoadString4553()
        {
            return StringCache[4553] ?? DecodeAndCache(4553, 74369, 13);
        }

        public static string LoadString4554()
        {
            return StringCache[4554] ?? DecodeAndCache(4554, 74382, 7);
        }

        public static string LoadString4555()
        {
            return StringCache[4555] ?? DecodeAndCache(4555, 74389, 7);
        }

        public static string LoadString4556()
        {
            return StringCache[4556] ?? DecodeAndCache(4556, 74396, 7);
        }

        public static string LoadString4557()
        {
            return StringCache[4557] ?? DecodeAndCache(4557, 74403, 7);
        }

        public static string LoadString4558()
        {
            // A third argument of 24 gives 74410 + 24 = 74434 for the next call.
            return StringCache[4558] ?? DecodeAndCache(4558, 74410, 24);
        }

        public static string LoadString4559()
        {
            return StringCache[4559] ?? DecodeAndCache(4559, 74434, 7);
        }

        public static string LoadString4560()
        {
            return StringCache[4560] ?? DecodeAndCache(4560, 74441, 18);
        }

        public static string LoadString4561()
        {
            return StringCache[4561] ?? DecodeAndCache(4561, 74459, 7);
        }

        public static string LoadString4562()
        {
            return StringCache[4562] ?? DecodeAndCache(4562, 74466, 13);
        }

        public static string LoadString4563()
        {
            return StringCache[4563] ?? DecodeAndCache(4563, 74479, 7);
        }

        public static string LoadString4564()
        {
            return StringCache[4564] ?? DecodeAndCache(4564, 74486, 15);
        }

        public static string LoadString4565()
        {
            return StringCache[4565] ?? DecodeAndCache(4565, 74501, 7);
        }

        public static string LoadString4566()
        {
            return StringCache[4566] ?? DecodeAndCache(4566, 74508, 21);
        }

        public static string LoadString4567()
        {
            return StringCache[4567] ?? DecodeAndCache(4567, 74529, 7);
        }

        public static string LoadString4568()
        {
            return StringCache[4568] ?? DecodeAndCache(4568, 74536, 18);
        }

        public static string LoadString4569()
        {
            return StringCache[4569] ?? DecodeAndCache(4569, 74554, 7);
        }

        public static string LoadString4570()
        {
            return StringCache[4570] ?? DecodeAndCache(4570, 74561, 19);
        }

        public static string LoadString4571()
        {
            return StringCache[4571] ?? DecodeAndCache(4571, 74580, 7);
        }

        public static string LoadString4572()
        {
            return StringCache[4572] ?? DecodeAndCache(4572, 74587, 19);
        }

        public static string LoadString4573()
        {
            return StringCache[4573] ?? DecodeAndCache(4573, 74606, 7);
        }

        public static string LoadString4574()
        {
            return StringCache[4574] ?? DecodeAndCache(4574, 74613, 19);
        }

        public static string LoadString4575()
        {
            return StringCache[4575] ?? DecodeAndCache(4575, 74632, 7);
        }

        public static string LoadString4576()
        {
            return StringCache[4576] ?? DecodeAndCache(4576, 74639, 18);
        }

        public static string LoadString4577()
        {
            return StringCache[4577] ?? DecodeAndCache(4577, 74657, 7);
        }

        public static string LoadString4578()
        {
            return StringCache[4578] ?? DecodeAndCache(4578, 74664, 21);
        }

        public static string LoadString4579()
        {
            return StringCache[4579] ?? DecodeAndCache(4579, 74685, 7);
        }

        public static string LoadString4580()
        {
            return StringCache[4580] ?? DecodeAndCache(4580, 74692, 24);
        }

        public static string LoadString4581()
        {
            return StringCache[4581] ?? DecodeAndCache(4581, 74716, 7);
        }

        public static string LoadString4582()
        {
            return StringCache[4582] ?? DecodeAndCache(4582, 74723, 21);
        }

        public static string LoadString4583()
        {
            return StringCache[4583] ?? DecodeAndCache(4583, 74744, 7);
        }

        public static string LoadString4584()
        {
            return StringCache[4584] ?? DecodeAndCache(4584, 74751, 13);
        }

        public static string LoadString4585()
        {
            return StringCache[4585] ?? DecodeAndCache(4585, 74764, 7);
        }

        public static string LoadString4586()
        {
            return StringCache[4586] ?? DecodeAndCache(4586, 74771, 24);
        }

        public static string LoadString4587()
        {
            return StringCache[4587] ?? DecodeAndCache(4587, 74795, 7);
        }

        public static string LoadString4588()
        {
            // This is the largest third argument in the part, 27, and the next call starts at
            // 74802 + 27 = 74829. Large and small values follow the same addition rule.
            return StringCache[4588] ?? DecodeAndCache(4588, 74802, 27);
        }

        public static string LoadString4589()
        {
            return StringCache[4589] ?? DecodeAndCache(4589, 74829, 7);
        }

        public static string LoadString4590()
        {
            return StringCache[4590] ?? DecodeAndCache(4590, 74836, 13);
        }

        public static string LoadString4591()
        {
            return StringCache[4591] ?? DecodeAndCache(4591, 74849, 7);
        }

        public static string LoadString4592()
        {
            return StringCache[4592] ?? DecodeAndCache(4592, 74856, 18);
        }

        public static string LoadString4593()
        {
            return StringCache[4593] ?? DecodeAndCache(4593, 74874, 7);
        }

        public static string LoadString4594()
        {
            return StringCache[4594] ?? DecodeAndCache(4594, 74881, 24);
        }

        public static string LoadString4595()
        {
            return StringCache[4595] ?? DecodeAndCache(4595, 74905, 7);
        }

        public static string LoadString4596()
        {
            return StringCache[4596] ?? DecodeAndCache(4596, 74912, 13);
        }

        public static string LoadString4597()
        {
            return StringCache[4597] ?? DecodeAndCache(4597, 74925, 7);
        }

        public static string LoadString4598()
        {
            return StringCache[4598] ?? DecodeAndCache(4598, 74932, 21);
        }

        public static string LoadString4599()
        {
            return StringCache[4599] ?? DecodeAndCache(4599, 74953, 7);
        }

        /// <summary>
        /// Ids run from 4401 to 4792 with no gaps, and each id is also its cache index. A new
        /// accessor inserted between two others needs its own unused id, and every later second
        /// argument must move by its third argument.
        /// </summary>
        public static string LoadString4600()
        {
            // 74960 + 24 = 74984, picked up by the accessor that follows.
            return StringCache[4600] ?? DecodeAndCache(4600, 74960, 24);
        }

        public static string LoadString4601()
        {
            return StringCache[4601] ?? DecodeAndCache(4601, 74984, 7);
        }

        public static string LoadString4602()
        {
            return StringCache[4602] ?? DecodeAndCache(4602, 74991, 18);
        }

        public static string LoadString4603()
        {
            return StringCache[4603] ?? DecodeAndCache(4603, 75009, 7);
        }

        public static string LoadString4604()
        {
            return StringCache[4604] ?? DecodeAndCache(4604, 75016, 19);
        }

        public static string LoadString4605()
        {
            return StringCache[4605] ?? DecodeAndCache(4605, 75035, 7);
        }

        public static string LoadString4606()
        {
            return StringCache[4606] ?? DecodeAndCache(4606, 75042, 21);
        }

        public static string LoadString4607()
        {
            return StringCache[4607] ?? DecodeAndCache(4607, 75063, 7);
        }

        public static string LoadString4608()
        {
            return StringCache[4608] ?? DecodeAndCache(4608, 75070, 18);
        }

        public static string LoadString4609()
        {
            return StringCache[4609] ?? DecodeAndCache(4609, 75088, 7);
        }

        public static string LoadString4610()
        {
            return StringCache[4610] ?? DecodeAndCache(4610, 75095, 18);
        }

        public static string LoadString4611()
        {
            return StringCache[4611] ?? DecodeAndCache(4611, 75113, 7);
        }

        public static string LoadString4612()
        {
            return StringCache[4612] ?? DecodeAndCache(4612, 75120, 19);
        }

        public static string LoadString4613()
        {
            return StringCache[4613] ?? DecodeAndCache(4613, 75139, 7);
        }

        public static string LoadString4614()
        {
            return StringCache[4614] ?? DecodeAndCache(4614, 75146, 18);
        }

        public static string LoadString4615()
        {
            return StringCache[4615] ?? DecodeAndCache(4615, 75164, 7);
        }

        public static string LoadString4616()
        {
            return StringCache[4616] ?? DecodeAndCache(4616, 75171, 24);
        }

        public static string LoadString4617()
        {
            return StringCache[4617] ?? DecodeAndCache(4617, 75195, 7);
        }

        public static string LoadString4618()
        {
            return StringCache[4618] ?? DecodeAndCache(4618, 75202, 18);
        }

        public static string LoadString4619()
        {
            return StringCache[4619] ?? DecodeAndCache(4619, 75220, 7);
        }

        public static string LoadString4620()
        {
            return StringCache[4620] ?? DecodeAndCache(4620, 75227, 19);
        }

        public static string LoadString4621()
        {
            return StringCache[4621] ?? DecodeAndCache(4621, 75246, 7);
        }

        public static string LoadString4622()
        {
            return StringCache[4622] ?? DecodeAndCache(4622, 75253, 10);
        }

        public static string LoadString4623()
        {
            return StringCache[4623] ?? DecodeAndCache(4623, 75263, 7);
        }

        public static string LoadString4624()
        {
            // 75270 + 24 = 75294. Nothing here checks that the next second argument agrees, so a
            // mismatch shows up only in the string that is returned.
            return StringCache[4624] ?? DecodeAndCache(4624, 75270, 24);
        }

        public static string LoadString4625()
        {
            return StringCache[4625] ?? DecodeAndCache(4625, 75294, 7);
        }

        public static string LoadString4626()
        {
            return StringCache[4626] ?? DecodeAndCache(4626, 75301, 24);
        }

        public static string LoadString4627()
        {
            return StringCache[4627] ?? DecodeAndCache(4627, 75325, 7);
        }

        public static string LoadString4628()
        {
            // 75332 + 27 = 75359. Another 27 appears at 75442, and that call gives 75469.
            return StringCache[4628] ?? DecodeAndCache(4628, 75332, 27);
        }

        public static string LoadString4629()
        {
            return StringCache[4629] ?? DecodeAndCache(4629, 75359, 7);
        }

        public static string LoadString4630()
        {
            return StringCache[4630] ?? DecodeAndCache(4630, 75366, 19);
        }

        public static string LoadString4631()
        {
            return StringCache[4631] ?? DecodeAndCache(4631, 75385, 7);
        }

        public static string LoadString4632()
        {
            return StringCache[4632] ?? DecodeAndCache(4632, 75392, 21);
        }

        public static string LoadString4633()
        {
            return StringCache[4633] ?? DecodeAndCache(4633, 75413, 7);
        }

        public static string LoadString4634()
        {
            return StringCache[4634] ?? DecodeAndCache(4634, 75420, 15);
        }

        public static string LoadString4635()
        {
            return StringCache[4635] ?? DecodeAndCache(4635, 75435, 7);
        }

        public static string LoadString4636()
        {
            // The pair 75442 and 27 gives 75469 for the next call, matching the other 27-wide
            // entries in the part.
            return StringCache[4636] ?? DecodeAndCache(4636, 75442, 27);
        }

        public static string LoadString4637()
        {
            return StringCache[4637] ?? DecodeAndCache(4637, 75469, 7);
        }

        public static string LoadString4638()
        {
            return StringCache[4638] ?? DecodeAndCache(4638, 75476, 18);
        }

        public static string LoadString4639()
        {
            return StringCache[4639] ?? DecodeAndCache(4639, 75494, 7);
        }

        public static string LoadString4640()
        {
            return StringCache[4640] ?? DecodeAndCache(4640, 75501, 21);
        }

        public static string LoadString4641()
        {
            return StringCache[4641] ?? DecodeAndCache(4641, 75522, 7);
        }

        public static string LoadString4642()
        {
            return StringCache[4642] ?? DecodeAndCache(4642, 75529, 10);
        }

        public static string LoadString4643()
        {
            return StringCache[4643] ?? DecodeAndCache(4643, 75539, 7);
        }

        public static string LoadString4644()
        {
            return StringCache[4644] ?? DecodeAndCache(4644, 75546, 8);
        }

        public static string LoadString4645()
        {
            return StringCache[4645] ?? DecodeAndCache(4645, 75554, 7);
        }

        public static string LoadString4646()
        {
            return StringCache[4646] ?? DecodeAndCache(4646, 75561, 13);
        }

        public static string LoadString4647()
        {
            return StringCache[4647] ?? DecodeAndCache(4647, 75574, 7);
        }

        public static string LoadString4648()
        {
            return StringCache[4648] ?? DecodeAndCache(4648, 75581, 10);
        }

        public static string LoadString4649()
        {
            return StringCache[4649] ?? DecodeAndCache(4649, 75591, 7);
        }

        public static string LoadString4650()
        {
            return StringCache[4650] ?? DecodeAndCache(4650, 75598, 10);
        }

        public static string LoadString4651()
        {
            return StringCache[4651] ?? DecodeAndCache(4651, 75608, 7);
        }

        public static string LoadString4652()
        {
            return StringCache[4652] ?? DecodeAndCache(4652, 75615, 7);
        }

        public static string LoadString4653()
        {
            return StringCache[4653] ?? DecodeAndCache(4653, 75622, 7);
        }

        public static string LoadString4654()
        {
            return StringCache[4654] ?? DecodeAndCache(4654, 75629, 10);
        }

        public static string LoadString4655()
        {
            return StringCache[4655] ?? DecodeAndCache(4655, 75639, 7);
        }

        public static string LoadString4656()
        {
            return StringCache[4656] ?? DecodeAndCache(4656, 75646, 13);
        }

        public static string LoadString4657()
        {
            return StringCache[4657] ?? DecodeAndCache(4657, 75659, 7);
        }

        public static string LoadString4658()
        {
            return StringCache[4658] ?? DecodeAndCache(4658, 75666, 10);
        }

        public static string LoadString4659()
        {
            return StringCache[4659] ?? DecodeAndCache(4659, 75676, 7);
        }

        public static string LoadString4660()
        {
            return StringCache[4660] ?? DecodeAndCache(4660, 75683, 7);
        }

        public static string LoadString4661()
        {
            return StringCache[4661] ?? DecodeAndCache(4661, 75690, 7);
        }

        public static string LoadString4662()
        {
            return StringCache[4662] ?? DecodeAndCache(4662, 75697, 13);
        }

        public static string LoadString4663()
        {
            return StringCache[4663] ?? DecodeAndCache(4663, 75710, 7);
        }

        public static string LoadString4664()
        {
            return StringCache[4664] ?? DecodeAndCache(4664, 75717, 13);
        }

        public static string LoadString4665()
        {
            return StringCache[4665] ?? DecodeAndCache(4665, 75730, 7);
        }

        public static string LoadString4666()
        {
            // A second 4 in this part: 75737 + 4 = 75741.
            return StringCache[4666] ?? DecodeAndCache(4666, 75737, 4);
        }

        public static string LoadString4667()
        {
            return StringCache[4667] ?? DecodeAndCache(4667, 75741, 7);
        }

        public static string LoadString4668()
        {
            return StringCache[4668] ?? DecodeAndCache(4668, 75748, 10);
        }

        public static string LoadString4669()
        {
            return StringCache[4669] ?? DecodeAndCache(4669, 75758, 7);
        }

        public static string LoadString4670()
        {
            // 75765 + 4 = 75769. This is the third accessor here whose third argument is 4.
            return StringCache[4670] ?? DecodeAndCache(4670, 75765, 4);
        }

        public static string LoadString4671()
        {
            return StringCache[4671] ?? DecodeAndCache(4671, 75769, 7);
        }

        public static string LoadString4672()
        {
            return StringCache[4672] ?? DecodeAndCache(4672, 75776, 13);
        }

        public static string LoadString4673()
        {
            return StringCache[4673] ?? DecodeAndCache(4673, 75789, 7);
        }

        public static string LoadString4674()
        {
            return StringCache[4674] ?? DecodeAndCache(4674, 75796, 15);
        }

        public static string LoadString4675()
        {
            return StringCache[4675] ?? DecodeAndCache(4675, 75811, 7);
        }

        public static string LoadString4676()
        {
            return StringCache[4676] ?? DecodeAndCache(4676, 75818, 7);
        }

        public static string LoadString4677()
        {
            return StringCache[4677] ?? DecodeAndCache(4677, 75825, 7);
        }

        public static string LoadString4678()
        {
            return StringCache[4678] ?? DecodeAndCache(4678, 75832, 10);
        }

        public static string LoadString4679()
        {
            return StringCache[4679] ?? DecodeAndCache(4679, 75842, 7);
        }

        public static string LoadString4680()
        {
            return StringCache[4680] ?? DecodeAndCache(4680, 75849, 10);
        }

        public static string LoadString4681()
        {
            return StringCache[4681] ?? DecodeAndCache(4681, 75859, 7);
        }

        public static string LoadString4682()
        {
            return StringCache[4682] ?? DecodeAndCache(4682, 75866, 7);
        }

        public static string LoadString4683()
        {
            return StringCache[4683] ?? DecodeAndCache(4683, 75873, 15);
        }

        public static string LoadString4684()
        {
            return StringCache[4684] ?? DecodeAndCache(4684, 75888, 7);
        }

        public static string LoadString4685()
        {
            return StringCache[4685] ?? DecodeAndCache(4685, 75895, 15);
        }

        public static string LoadString4686()
        {
            return StringCache[4686] ?? DecodeAndCache(4686, 75910, 7);
        }

        public static string LoadString4687()
        {
            return StringCache[4687] ?? DecodeAndCache(4687, 75917, 13);
        }

        public static string LoadString4688()
        {
            return StringCache[4688] ?? DecodeAndCache(4688, 75930, 7);
        }

        public static string LoadString4689()
        {
            // 75937 + 24 = 75961.
            return StringCache[4689] ?? DecodeAndCache(4689, 75937, 24);
        }

        public static string LoadString4690()
        {
            return StringCache[4690] ?? DecodeAndCache(4690, 75961, 7);
        }

        public static string LoadString4691()
        {
            return StringCache[4691] ?? DecodeAndCache(4691, 75968, 15);
        }

        public static string LoadString4692()
        {
            return StringCache[4692] ?? DecodeAndCache(4692, 75983, 7);
        }

        public static string LoadString4693()
        {
            return StringCache[4693] ?? DecodeAndCache(4693, 75990, 10);
        }

        public static string LoadString4694()
        {
            return StringCache[4694] ?? DecodeAndCache(4694, 76000, 7);
        }

        public static string LoadString4695()
        {
            return StringCache[4695] ?? DecodeAndCache(4695, 76007, 7);
        }

        public static string LoadString4696()
        {
            return StringCache[4696] ?? DecodeAndCache(4696, 76014, 7);
        }

        public static string LoadString4697()
        {
            return StringCache[4697] ?? DecodeAndCache(4697, 76021, 15);
        }

        public static string LoadString4698()
        {
            return StringCache[4698] ?? DecodeAndCache(4698, 76036, 7);
        }

        public static string LoadString4699()
        {
            return StringCache[4699] ?? DecodeAndCache(4699, 76043, 13);
        }

        public static string LoadString4700()
        {
            return StringCache[4700] ?? DecodeAndCache(4700, 76056, 7);
        }

        public static string LoadString4701()
        {
            return StringCache[4701] ?? DecodeAndCache(4701, 76063, 7);
        }

        public static string LoadString4702()
        {
            return StringCache[4702] ?? DecodeAndCache(4702, 76070, 7);
        }

        public static string LoadString4703()
        {
            return StringCache[4703] ?? DecodeAndCache(4703, 76077, 7);
        }

        public static string LoadString4704()
        {
            return StringCache[4704] ?? DecodeAndCache(4704, 76084, 18);
        }

        public static string LoadString4705()
        {
            return StringCache[4705] ?? DecodeAndCache(4705, 76102, 7);
        }

        public static string LoadString4706()
        {
            return StringCache[4706] ?? DecodeAndCache(4706, 76109, 18);
        }

        public static string LoadString4707()
        {
            return StringCache[4707] ?? DecodeAndCache(4707, 76127, 7);
        }

        public static string LoadString4708()
        {
            return StringCache[4708] ?? DecodeAndCache(4708, 76134, 21);
        }

        public static string LoadString4709()
        {
            return StringCache[4709] ?? DecodeAndCache(4709, 76155, 7);
        }

        public static string LoadString4710()
        {
            return StringCache[4710] ?? DecodeAndCache(4710, 76162, 18);
        }

        public static string LoadString4711()
        {
            return StringCache[4711] ?? DecodeAndCache(4711, 76180, 7);
        }

        public static string LoadString4712()
        {
            return StringCache[4712] ?? DecodeAndCache(4712, 76187, 15);
        }

        public static string LoadString4713()
        {
            return StringCache[4713] ?? DecodeAndCache(4713, 76202, 7);
        }

        public static string LoadString4714()
        {
            return StringCache[4714] ?? DecodeAndCache(4714, 76209, 18);
        }

        public static string LoadString4715()
        {
            return StringCache[4715] ?? DecodeAndCache(4715, 76227, 7);
        }

        public static string LoadString4716()
        {
            return StringCache[4716] ?? DecodeAndCache(4716, 76234, 10);
        }

        public static string LoadString4717()
        {
            return StringCache[4717] ?? DecodeAndCache(4717, 76244, 7);
        }

        public static string LoadString4718()
        {
            // 76251 + 21 = 76272.
            return StringCache[4718] ?? DecodeAndCache(4718, 76251, 21);
        }

        public static string LoadString4719()
        {
            return StringCache[4719] ?? DecodeAndCache(4719, 76272, 7);
        }

        public static string LoadString4720()
        {
            return StringCache[4720] ?? DecodeAndCache(4720, 76279, 13);
        }

        public static string LoadString4721()
        {
            return StringCache[4721] ?? DecodeAndCache(4721, 76292, 7);
        }

        public static string LoadString4722()
        {
            return StringCache[4722] ?? DecodeAndCache(4722, 76299, 21);
        }

        public static string LoadString4723()
        {
            return StringCache[4723] ?? DecodeAndCache(4723, 76320, 7);
        }

        public static string LoadString4724()
        {
            return StringCache[4724] ?? DecodeAndCache(4724, 76327, 13);
        }

        public static string LoadString4725()
        {
            return StringCache[4725] ?? DecodeAndCache(4725, 76340, 7);
        }

        public static string LoadString4726()
        {
            return StringCache[4726] ?? DecodeAndCache(4726, 76347, 10);
        }

        public static string LoadString4727()
        {
            return StringCache[4727] ?? DecodeAndCache(4727, 76357, 7);
        }

        public static string LoadString4728()
        {
            // 76364 + 19 = 76383.
            return StringCache[4728] ?? DecodeAndCache(4728, 76364, 19);
        }

        public static string LoadString4729()
        {
            return StringCache[4729] ?? DecodeAndCache(4729, 76383, 7);
        }

        public static string LoadString4730()
        {
            return StringCache[4730] ?? DecodeAndCache(4730, 76390, 8);
        }

        public static string LoadString4731()
        {
            return StringCache[4731] ?? DecodeAndCache(4731, 76398, 7);
        }

        public static string LoadString4732()
        {
            return StringCache[4732] ?? DecodeAndCache(4732, 76405, 10);
        }

        public static string LoadString4733()
        {
            return StringCache[4733] ?? DecodeAndCache(4733, 76415, 7);
        }

        public static string LoadString4734()
        {
            return StringCache[4734] ?? DecodeAndCache(4734, 76422, 15);
        }

        public static string LoadString4735()
        {
            return StringCache[4735] ?? DecodeAndCache(4735, 76437, 7);
        }

        public static string LoadString4736()
        {
            return StringCache[4736] ?? DecodeAndCache(4736, 76444, 21);
        }

        public static string LoadString4737()
        {
            return StringCache[4737] ?? DecodeAndCache(4737, 76465, 7);
        }

        public static string LoadString4738()
        {
            return StringCache[4738] ?? DecodeAndCache(4738, 76472, 7);
        }

        public static string LoadString4739()
        {
            return StringCache[4739] ?? DecodeAndCache(4739, 76479, 7);
        }

        public static string LoadString4740()
        {
            return StringCache[4740] ?? DecodeAndCache(4740, 76486, 15);
        }

        public static string LoadString4741()
        {
            return StringCache[4741] ?? DecodeAndCache(4741, 76501, 7);
        }

        public static string LoadString4742()
        {
            return StringCache[4742] ?? DecodeAndCache(4742, 76508, 7);
        }

        public static string LoadString4743()
        {
            return StringCache[4743] ?? DecodeAndCache(4743, 76515, 8);
        }

        public static string LoadString4744()
        {
            return StringCache[4744] ?? DecodeAndCache(4744, 76523, 7);
        }

        public static string LoadString4745()
        {
            return StringCache[4745] ?? DecodeAndCache(4745, 76530, 13);
        }

        public static string LoadString4746()
        {
            return StringCache[4746] ?? DecodeAndCache(4746, 76543, 7);
        }

        public static string LoadString4747()
        {
            return StringCache[4747] ?? DecodeAndCache(4747, 76550, 18);
        }

        public static string LoadString4748()
        {
            return StringCache[4748] ?? DecodeAndCache(4748, 76568, 7);
        }

        public static string LoadString4749()
        {
            return StringCache[4749] ?? DecodeAndCache(4749, 76575, 13);
        }

        public static string LoadString4750()
        {
            return StringCache[4750] ?? DecodeAndCache(4750, 76588, 7);
        }

        public static string LoadString4751()
        {
            return StringCache[4751] ?? DecodeAndCache(4751, 76595, 15);
        }

        public static string LoadString4752()
        {
            return StringCache[4752] ?? DecodeAndCache(4752, 76610, 7);
        }

        public static string LoadString4753()
        {
            return StringCache[4753] ?? DecodeAndCache(4753, 76617, 10);
        }

        public static string LoadString4754()
        {
            return StringCache[4754] ?? DecodeAndCache(4754, 76627, 7);
        }

        public static string LoadString4755()
        {
            return StringCache[4755] ?? DecodeAndCache(4755, 76634, 7);
        }

        public static string LoadString4756()
        {
            return StringCache[4756] ?? DecodeAndCache(4756, 76641, 7);
        }

        public static string LoadString4757()
        {
            return StringCache[4757] ?? DecodeAndCache(4757, 76648, 15);
        }

        public static string LoadString4758()
        {
            return StringCache[4758] ?? DecodeAndCache(4758, 76663, 7);
        }

        public static string LoadString4759()
        {
            return StringCache[4759] ?? DecodeAndCache(4759, 76670, 7);
        }

        public static string LoadString4760()
        {
            return StringCache[4760] ?? DecodeAndCache(4760, 76677, 7);
        }

        public static string LoadString4761()
        {
            return StringCache[4761] ?? DecodeAndCache(4761, 76684, 7);
        }

        public static string LoadString4762()
        {
            return StringCache[4762] ?? DecodeAndCache(4762, 76691, 7);
        }

        public static string LoadString4763()
        {
            return StringCache[4763] ?? DecodeAndCache(4763, 76698, 15);
        }

        public static string LoadString4764()
        {
            return StringCache[4764] ?? DecodeAndCache(4764, 76713, 7);
        }

        public static string LoadString4765()
        {
            // 76720 + 24 = 76744, and the accessor below takes 76744.
            return StringCache[4765] ?? DecodeAndCache(4765, 76720, 24);
        }

        public static string LoadString4766()
        {
            return StringCache[4766] ?? DecodeAndCache(4766, 76744, 7);
        }

        public static string LoadString4767()
        {
            return StringCache[4767] ?? DecodeAndCache(4767, 76751, 18);
        }

        public static string LoadString4768()
        {
            return StringCache[4768] ?? DecodeAndCache(4768, 76769, 7);
        }

        public static string LoadString4769()
        {
            return StringCache[4769] ?? DecodeAndCache(4769, 76776, 10);
        }

        public static string LoadString4770()
        {
            return StringCache[4770] ?? DecodeAndCache(4770, 76786, 7);
        }

        public static string LoadString4771()
        {
            return StringCache[4771] ?? DecodeAndCache(4771, 76793, 7);
        }

        public static string LoadString4772()
        {
            return StringCache[4772] ?? DecodeAndCache(4772, 76800, 7);
        }

        public static string LoadString4773()
        {
            // 76807 + 18 = 76825.
            return StringCache[4773] ?? DecodeAndCache(4773, 76807, 18);
        }

        public static string LoadString4774()
        {
            return StringCache[4774] ?? DecodeAndCache(4774, 76825, 7);
        }

        public static string LoadString4775()
        {
            // 76832 + 24 = 76856.
            return StringCache[4775] ?? DecodeAndCache(4775, 76832, 24);
        }

        public static string LoadString4776()
        {
            return StringCache[4776] ?? DecodeAndCache(4776, 76856, 7);
        }

        public static string LoadString4777()
        {
            return StringCache[4777] ?? DecodeAndCache(4777, 76863, 18);
        }

        public static string LoadString4778()
        {
            return StringCache[4778] ?? DecodeAndCache(4778, 76881, 7);
        }

        public static string LoadString4779()
        {
            return StringCache[4779] ?? DecodeAndCache(4779, 76888, 10);
        }

        public static string LoadString4780()
        {
            return StringCache[4780] ?? DecodeAndCache(4780, 76898, 7);
        }

        public static string LoadString4781()
        {
            return StringCache[4781] ?? DecodeAndCache(4781, 76905, 7);
        }

        public static string LoadString4782()
        {
            return StringCache[4782] ?? DecodeAndCache(4782, 76912, 7);
        }

        public static string LoadString4783()
        {
            return StringCache[4783] ?? DecodeAndCache(4783, 76919, 8);
        }

        public static string LoadString4784()
        {
            return StringCache[4784] ?? DecodeAndCache(4784, 76927, 7);
        }

        public static string LoadString4785()
        {
            return StringCache[4785] ?? DecodeAndCache(4785, 76934, 7);
        }

        public static string LoadString4786()
        {
            return StringCache[4786] ?? DecodeAndCache(4786, 76941, 7);
        }

        public static string LoadString4787()
        {
            return StringCache[4787] ?? DecodeAndCache(4787, 76948, 8);
        }

        public static string LoadString4788()
        {
            return StringCache[4788] ?? DecodeAndCache(4788, 76956, 7);
        }

        public static string LoadString4789()
        {
            return StringCache[4789] ?? DecodeAndCache(4789, 76963, 8);
        }

        public static string LoadString4790()
        {
            return StringCache[4790] ?? DecodeAndCache(4790, 76971, 7);
        }

        public static string LoadString4791()
        {
            // 76978 + 13 = 76991, which is the last second argument in this part.
            return StringCache[4791] ?? DecodeAndCache(4791, 76978, 13);
        }

        public static string LoadString4792()
        {
            // This is the last accessor in the part. Following the chain, 76991 + 7 = 76998 is the
            // second argument an accessor placed right after it would take. From 73003 to 76998
            // the 392 accessors, ids 4401 to 4792, cover 3995 in total.
            return StringCache[4792] ?? DecodeAndCache(4792, 76991, 7);
        }
    }
}
