namespace Resources {
  internal partial class StringTable {

  	/// <summary>
  	/// Each accessor returns the value held in Cache under its own number and calls DecodeString
  	/// only when that slot is null. The three arguments are the entry number, its start offset in
  	/// the embedded table and its span. The number appears three times on the line: in the method
  	/// name, the Cache index and the first argument. Keep all three equal when copying an accessor,
  	/// or the cache check and the decode will refer to different entries.
  	/// </summary>
  	public static string LazyString4791()=> Cache[4791] ?? DecodeString(4791,89788,7);

  	/// <summary>
  	/// Offsets are packed end to end with no gaps. Each start offset equals the previous start plus
  	/// the previous span. For example, 4791 starts at 89788 with span 7, so 4792 must start at
  	/// 89795. Changing one span without moving every later offset by the same amount would make
  	/// every following entry decode from the wrong position.
  	/// </summary>
  	public static string LazyString4792()=> Cache[4792] ?? DecodeString(4792,89795,7);

  	/// <summary>
  	/// Reading Cache and calling DecodeString are two separate steps, not one atomic action. Two
  	/// callers that both find the slot null can both reach DecodeString for the same entry. Nothing
  	/// on this line writes to Cache, so whether a decoded value is reused on later calls depends on
  	/// DecodeString.
  	/// </summary>
  	public static string LazyString4793()=> Cache[4793] ?? DecodeString(4793,89802,7);

  	public static string LazyString4794()=> Cache[4794] ?? DecodeString(4794,89809,8);

  	public static string LazyString4795()=> Cache[4795] ?? DecodeString(4795,89817,7);

  	public static string LazyString4796()=> Cache[4796] ?? DecodeString(4796,89824,18);

  	public static string LazyString4797()=> Cache[4797] ?? DecodeString(4797,89842,7);

  	public static string LazyString4798()=> Cache[4798] ?? DecodeString(4798,89849,10);

  	public static string LazyString4799()=> Cache[4799] ?? DecodeString(4799,89859,7);

  	/// <summary>
  	/// This is a wider entry in the same chain: it starts at 89866 with span 19, so 4801 starts at
  	/// 89885. Spans vary from entry to entry, so each offset has to be worked out from its
  	/// predecessor rather than from the entry number.
  	/// </summary>
  	public static string LazyString4800()=> Cache[4800] ?? DecodeString(4800,89866,19);

  	public static string LazyString4801()=> Cache[4801] ?? DecodeString(4801,89885,7);

  	public static string LazyString4802()=> Cache[4802] ?? DecodeString(4802,89892,10);

  	public static string LazyString4803()=> Cache[4803] ?? DecodeString(4803,89902,7);

  	public static string LazyString4804()=> Cache[4804] ?? DecodeString(4804,89909,7);

  	public static string LazyString4805()=> Cache[4805] ?? DecodeString(4805,89916,7);

  	public static string LazyString4806()=> Cache[4806] ?? DecodeString(4806,89923,19);

  	public static string LazyString4807()=> Cache[4807] ?? DecodeString(4807,89942,7);

  	public static string LazyString4808()=> Cache[4808] ?? DecodeString(4808,89949,10);

  	public static string LazyString4809()=> Cache[4809] ?? DecodeString(4809,89959,7);

  	public static string LazyString4810()=> Cache[4810] ?? DecodeString(4810,89966,8);

  	public static string LazyString4811()=> Cache[4811] ?? DecodeString(4811,89974,7);

  	/// <summary>
  	/// Span 13 from 89981 gives 89994 for 4813. Entries with span 7 alternate with wider ones
  	/// through most of this range, so a misplaced wide span is usually visible when offsets are
  	/// checked pairwise.
  	/// </summary>
  	public static string LazyString4812()=> Cache[4812] ?? DecodeString(4812,89981,13);

  	public static string LazyString4813()=> Cache[4813] ?? DecodeString(4813,89994,7);

  	public static string LazyString4814()=> Cache[4814] ?? DecodeString(4814,90001,13);

  	public static string LazyString4815()=> Cache[4815] ?? DecodeString(4815,90014,7);

  	public static string LazyString4816()=> Cache[4816] ?? DecodeString(4816,90021,7);

  	public static string LazyString4817()=> Cache[4817] ?? DecodeString(4817,90028,7);

  	public static string LazyString4818()=> Cache[4818] ?? DecodeString(4818,90035,15);

  	public static string LazyString4819()=> Cache[4819] ?? DecodeString(4819,90050,7);

  	public static string LazyString4820()=> Cache[4820] ?? DecodeString(4820,90057,10);

  	public static string LazyString4821()=> Cache[4821] ?? DecodeString(4821,90067,7);

  	public static string LazyString4822()=> Cache[4822] ?? DecodeString(4822,90074,13);

  	public static string LazyString4823()=> Cache[4823] ?? DecodeString(4823,90087,7);

  	public static string LazyString4824()=> Cache[4824] ?? DecodeString(4824,90094,7);

  	public static string LazyString4825()=> Cache[4825] ?? DecodeString(4825,90101,7);

  	public static string LazyString4826()=> Cache[4826] ?? DecodeString(4826,90108,10);

  	public static string LazyString4827()=> Cache[4827] ?? DecodeString(4827,90118,7);

  	public static string LazyString4828()=> Cache[4828] ?? DecodeString(4828,90125,15);

  	public static string LazyString4829()=> Cache[4829] ?? DecodeString(4829,90140,7);

  	public static string LazyString4830()=> Cache[4830] ?? DecodeString(4830,90147,8);

  	public static string LazyString4831()=> Cache[4831] ?? DecodeString(4831,90155,7);

  	public static string LazyString4832()=> Cache[4832] ?? DecodeString(4832,90162,15);

  	public static string LazyString4833()=> Cache[4833] ?? DecodeString(4833,90177,7);

  	public static string LazyString4834()=> Cache[4834] ?? DecodeString(4834,90184,7);

  	public static string LazyString4835()=> Cache[4835] ?? DecodeString(4835,90191,7);

  	public static string LazyString4836()=> Cache[4836] ?? DecodeString(4836,90198,8);

  	public static string LazyString4837()=> Cache[4837] ?? DecodeString(4837,90206,7);

  	public static string LazyString4838()=> Cache[4838] ?? DecodeString(4838,90213,8);

  	public static string LazyString4839()=> Cache[4839] ?? DecodeString(4839,90221,7);

  	/// <summary>
  	/// Span 21 from 90228 ends at 90249, which is where 4841 begins.
  	/// </summary>
  	public static string LazyString4840()=> Cache[4840] ?? DecodeString(4840,90228,21);

  	public static string LazyString4841()=> Cache[4841] ?? DecodeString(4841,90249,7);

  	public static string LazyString4842()=> Cache[4842] ?? DecodeString(4842,90256,18);

  	public static string LazyString4843()=> Cache[4843] ?? DecodeString(4843,90274,7);

  	public static string LazyString4844()=> Cache[4844] ?? DecodeString(4844,90281,8);

  	public static string LazyString4845()=> Cache[4845] ?? DecodeString(4845,90289,7);

  	public static string LazyString4846()=> Cache[4846] ?? DecodeString(4846,90296,7);

  	public static string LazyString4847()=> Cache[4847] ?? DecodeString(4847,90303,7);

  	public static string LazyString4848()=> Cache[4848] ?? DecodeString(4848,90310,13);

  	public static string LazyString4849()=> Cache[4849] ?? DecodeString(4849,90323,7);

  	public static string LazyString4850()=> Cache[4850] ?? DecodeString(4850,90330,8);

  	public static string LazyString4851()=> Cache[4851] ?? DecodeString(4851,90338,7);

  	public static string LazyString4852()=> Cache[4852] ?? DecodeString(4852,90345,7);

  	public static string LazyString4853()=> Cache[4853] ?? DecodeString(4853,90352,7);

  	public static string LazyString4854()=> Cache[4854] ?? DecodeString(4854,90359,15);

  	public static string LazyString4855()=> Cache[4855] ?? DecodeString(4855,90374,7);

  	public static string LazyString4856()=> Cache[4856] ?? DecodeString(4856,90381,7);

  	public static string LazyString4857()=> Cache[4857] ?? DecodeString(4857,90388,7);

  	public static string LazyString4858()=> Cache[4858] ?? DecodeString(4858,90395,13);

  	public static string LazyString4859()=> Cache[4859] ?? DecodeString(4859,90408,7);

  	/// <summary>
  	/// Span 4 is the smallest in this run. The next entry still follows the chain rule: 90415 plus
  	/// 4 gives 90419.
  	/// </summary>
  	public static string LazyString4860()=> Cache[4860] ?? DecodeString(4860,90415,4);

  	public static string LazyString4861()=> Cache[4861] ?? DecodeString(4861,90419,7);

  	public static string LazyString4862()=> Cache[4862] ?? DecodeString(4862,90426,10);

  	public static string LazyString4863()=> Cache[4863] ?? DecodeString(4863,90436,7);

  	public static string LazyString4864()=> Cache[4864] ?? DecodeString(4864,90443,7);

  	public static string LazyString4865()=> Cache[4865] ?? DecodeString(4865,90450,8);

  	public static string LazyString4866()=> Cache[4866] ?? DecodeString(4866,90458,7);

  	public static string LazyString4867()=> Cache[4867] ?? DecodeString(4867,90465,21);

  	public static string LazyString4868()=> Cache[4868] ?? DecodeString(4868,90486,7);

  	public static string LazyString4869()=> Cache[4869] ?? DecodeString(4869,90493,19);

  	public static string LazyString4870()=> Cache[4870] ?? DecodeString(4870,90512,7);

  	public static string LazyString4871()=> Cache[4871] ?? DecodeString(4871,90519,15);

  	public static string LazyString4872()=> Cache[4872] ?? DecodeString(4872,90534,7);

  	public static string LazyString4873()=> Cache[4873] ?? DecodeString(4873,90541,13);

  	public static string LazyString4874()=> Cache[4874] ?? DecodeString(4874,90554,7);

  	public static string LazyString4875()=> Cache[4875] ?? DecodeString(4875,90561,7);

  	public static string LazyString4876()=> Cache[4876] ?? DecodeString(4876,90568,7);

  	public static string LazyString4877()=> Cache[4877] ?? DecodeString(4877,90575,7);

  	public static string LazyString4878()=> Cache[4878] ?? DecodeString(4878,90582,7);

  	public static string LazyString4879()=> Cache[4879] ?? DecodeString(4879,90589,10);

  	public static string LazyString4880()=> Cache[4880] ?? DecodeString(4880,90599,7);

  	public static string LazyString4881()=> Cache[4881] ?? DecodeString(4881,90606,19);

  	public static string LazyString4882()=> Cache[4882] ?? DecodeString(4882,90625,7);

  	public static string LazyString4883()=> Cache[4883] ?? DecodeString(4883,90632,18);

  	public static string LazyString4884()=> Cache[4884] ?? DecodeString(4884,90650,7);

  	public static string LazyString4885()=> Cache[4885] ?? DecodeString(4885,90657,10);

  	public static string LazyString4886()=> Cache[4886] ?? DecodeString(4886,90667,7);

  	public static string LazyString4887()=> Cache[4887] ?? DecodeString(4887,90674,8);

  	public static string LazyString4888()=> Cache[4888] ?? DecodeString(4888,90682,7);

  	public static string LazyString4889()=> Cache[4889] ?? DecodeString(4889,90689,18);

  	public static string LazyString4890()=> Cache[4890] ?? DecodeString(4890,90707,7);

  	public static string LazyString4891()=> Cache[4891] ?? DecodeString(4891,90714,10);

  	public static string LazyString4892()=> Cache[4892] ?? DecodeString(4892,90724,7);

  	public static string LazyString4893()=> Cache[4893] ?? DecodeString(4893,90731,13);

  	public static string LazyString4894()=> Cache[4894] ?? DecodeString(4894,90744,7);

  	public static string LazyString4895()=> Cache[4895] ?? DecodeString(4895,90751,10);

  	public static string LazyString4896()=> Cache[4896] ?? DecodeString(4896,90761,7);

  	public static string LazyString4897()=> Cache[4897] ?? DecodeString(4897,90768,7);

  	public static string LazyString4898()=> Cache[4898] ?? DecodeString(4898,90775,7);

  	public static string LazyString4899()=> Cache[4899] ?? DecodeString(4899,90782,7);

  	public static string LazyString4900()=> Cache[4900] ?? DecodeString(4900,90789,7);

  	public static string LazyString4901()=> Cache[4901] ?? DecodeString(4901,90796,7);

  	public static string LazyString4902()=> Cache[4902] ?? DecodeString(4902,90803,7);

  	public static string LazyString4903()=> Cache[4903] ?? DecodeString(4903,90810,13);

  	public static string LazyString4904()=> Cache[4904] ?? DecodeString(4904,90823,7);

  	public static string LazyString4905()=> Cache[4905] ?? DecodeString(4905,90830,7);

  	public static string LazyString4906()=> Cache[4906] ?? DecodeString(4906,90837,7);

  	public static string LazyString4907()=> Cache[4907] ?? DecodeString(4907,90844,7);

  	/// <summary>
  	/// Span 24 from 90851 ends at 90875, the start of 4909.
  	/// </summary>
  	public static string LazyString4908()=> Cache[4908] ?? DecodeString(4908,90851,24);

  	public static string LazyString4909()=> Cache[4909] ?? DecodeString(4909,90875,7);

  	public static string LazyString4910()=> Cache[4910] ?? DecodeString(4910,90882,18);

  	public static string LazyString4911()=> Cache[4911] ?? DecodeString(4911,90900,7);

  	public static string LazyString4912()=> Cache[4912] ?? DecodeString(4912,90907,13);

  	public static string LazyString4913()=> Cache[4913] ?? DecodeString(4913,90920,7);

  	public static string LazyString4914()=> Cache[4914] ?? DecodeString(4914,90927,15);

  	public static string LazyString4915()=> Cache[4915] ?? DecodeString(4915,90942,7);

  	public static string LazyString4916()=> Cache[4916] ?? DecodeString(4916,90949,21);

  	public static string LazyString4917()=> Cache[4917] ?? DecodeString(4917,90970,7);

  	public static string LazyString4918()=> Cache[4918] ?? DecodeString(4918,90977,18);

  	public static string LazyString4919()=> Cache[4919] ?? DecodeString(4919,90995,7);

  	public static string LazyString4920()=> Cache[4920] ?? DecodeString(4920,91002,19);

  	public static string LazyString4921()=> Cache[4921] ?? DecodeString(4921,91021,7);

  	public static string LazyString4922()=> Cache[4922] ?? DecodeString(4922,91028,19);

  	public static string LazyString4923()=> Cache[4923] ?? DecodeString(4923,91047,7);

  	public static string LazyString4924()=> Cache[4924] ?? DecodeString(4924,91054,19);

  	public static string LazyString4925()=> Cache[4925] ?? DecodeString(4925,91073,7);

  	public static string LazyString4926()=> Cache[4926] ?? DecodeString(4926,91080,18);

  	public static string LazyString4927()=> Cache[4927] ?? DecodeString(4927,91098,7);

  	public static string LazyString4928()=> Cache[4928] ?? DecodeString(4928,91105,21);

  	public static string LazyString4929()=> Cache[4929] ?? DecodeString(4929,91126,7);

  	public static string LazyString4930()=> Cache[4930] ?? DecodeString(4930,91133,24);

  	public static string LazyString4931()=> Cache[4931] ?? DecodeString(4931,91157,7);

  	public static string LazyString4932()=> Cache[4932] ?? DecodeString(4932,91164,21);

  	public static string LazyString4933()=> Cache[4933] ?? DecodeString(4933,91185,7);

  	public static string LazyString4934()=> Cache[4934] ?? DecodeString(4934,91192,13);

  	public static string LazyString4935()=> Cache[4935] ?? DecodeString(4935,91205,7);

  	public static string LazyString4936()=> Cache[4936] ?? DecodeString(4936,91212,24);

  	public static string LazyString4937()=> Cache[4937] ?? DecodeString(4937,91236,7);

  	/// <summary>
  	/// Span 27 is the largest in this run: 91243 plus 27 gives 91270 for entry 4939. Because
  	/// offsets are cumulative, inserting a new entry here would shift the start of every later
  	/// entry.
  	/// </summary>
  	public static string LazyString4938()=> Cache[4938] ?? DecodeString(4938,91243,27);

  	public static string LazyString4939()=> Cache[4939] ?? DecodeString(4939,91270,7);

  	public static string LazyString4940()=> Cache[4940] ?? DecodeString(4940,91277,13);

  	public static string LazyString4941()=> Cache[4941] ?? DecodeString(4941,91290,7);

  	public static string LazyString4942()=> Cache[4942] ?? DecodeString(4942,91297,18);

  	public static string LazyString4943()=> Cache[4943] ?? DecodeString(4943,91315,7);

  	public static string LazyString4944()=> Cache[4944] ?? DecodeString(4944,91322,24);

  	public static string LazyString4945()=> Cache[4945] ?? DecodeString(4945,91346,7);

  	public static string LazyString4946()=> Cache[4946] ?? DecodeString(4946,91353,13);

  	public static string LazyString4947()=> Cache[4947] ?? DecodeString(4947,91366,7);

  	public static string LazyString4948()=> Cache[4948] ?? DecodeString(4948,91373,21);

  	public static string LazyString4949()=> Cache[4949] ?? DecodeString(4949,91394,7);

  	public static string LazyString4950()=> Cache[4950] ?? DecodeString(4950,91401,24);

  	public static string LazyString4951()=> Cache[4951] ?? DecodeString(4951,91425,7);

  	public static string LazyString4952()=> Cache[4952] ?? DecodeString(4952,91432,18);

  	public static string LazyString4953()=> Cache[4953] ?? DecodeString(4953,91450,7);

  	public static string LazyString4954()=> Cache[4954] ?? DecodeString(4954,91457,19);

  	public static string LazyString4955()=> Cache[4955] ?? DecodeString(4955,91476,7);

  	public static string LazyString4956()=> Cache[4956] ?? DecodeString(4956,91483,21);

  	public static string LazyString4957()=> Cache[4957] ?? DecodeString(4957,91504,7);

  	public static string LazyString4958()=> Cache[4958] ?? DecodeString(4958,91511,18);

  	public static string LazyString4959()=> Cache[4959] ?? DecodeString(4959,91529,7);

  	public static string LazyString4960()=> Cache[4960] ?? DecodeString(4960,91536,18);

  	public static string LazyString4961()=> Cache[4961] ?? DecodeString(4961,91554,7);

  	public static string LazyString4962()=> Cache[4962] ?? DecodeString(4962,91561,19);

  	public static string LazyString4963()=> Cache[4963] ?? DecodeString(4963,91580,7);

  	public static string LazyString4964()=> Cache[4964] ?? DecodeString(4964,91587,18);

  	public static string LazyString4965()=> Cache[4965] ?? DecodeString(4965,91605,7);

  	public static string LazyString4966()=> Cache[4966] ?? DecodeString(4966,91612,24);

  	public static string LazyString4967()=> Cache[4967] ?? DecodeString(4967,91636,7);

  	public static string LazyString4968()=> Cache[4968] ?? DecodeString(4968,91643,18);

  	public static string LazyString4969()=> Cache[4969] ?? DecodeString(4969,91661,7);

  	public static string LazyString4970()=> Cache[4970] ?? DecodeString(4970,91668,19);

  	public static string LazyString4971()=> Cache[4971] ?? DecodeString(4971,91687,7);

  	public static string LazyString4972()=> Cache[4972] ?? DecodeString(4972,91694,10);

  	public static string LazyString4973()=> Cache[4973] ?? DecodeString(4973,91704,7);

  	public static string LazyString4974()=> Cache[4974] ?? DecodeString(4974,91711,24);

  	public static string LazyString4975()=> Cache[4975] ?? DecodeString(4975,91735,7);

  	public static string LazyString4976()=> Cache[4976] ?? DecodeString(4976,91742,24);

  	public static string LazyString4977()=> Cache[4977] ?? DecodeString(4977,91766,7);

  	public static string LazyString4978()=> Cache[4978] ?? DecodeString(4978,91773,27);

  	public static string LazyString4979()=> Cache[4979] ?? DecodeString(4979,91800,7);

  	public static string LazyString4980()=> Cache[4980] ?? DecodeString(4980,91807,19);

  	public static string LazyString4981()=> Cache[4981] ?? DecodeString(4981,91826,7);

  	public static string LazyString4982()=> Cache[4982] ?? DecodeString(4982,91833,21);

  	public static string LazyString4983()=> Cache[4983] ?? DecodeString(4983,91854,7);

  	public static string LazyString4984()=> Cache[4984] ?? DecodeString(4984,91861,15);

  	public static string LazyString4985()=> Cache[4985] ?? DecodeString(4985,91876,7);

  	public static string LazyString4986()=> Cache[4986] ?? DecodeString(4986,91883,27);

  	public static string LazyString4987()=> Cache[4987] ?? DecodeString(4987,91910,7);

  	public static string LazyString4988()=> Cache[4988] ?? DecodeString(4988,91917,18);

  	public static string LazyString4989()=> Cache[4989] ?? DecodeString(4989,91935,7);

  	public static string LazyString4990()=> Cache[4990] ?? DecodeString(4990,91942,21);

  	public static string LazyString4991()=> Cache[4991] ?? DecodeString(4991,91963,7);

  	public static string LazyString4992()=> Cache[4992] ?? DecodeString(4992,91970,10);

  	public static string LazyString4993()=> Cache[4993] ?? DecodeString(4993,91980,7);

  	public static string LazyString4994()=> Cache[4994] ?? DecodeString(4994,91987,8);

  	public static string LazyString4995()=> Cache[4995] ?? DecodeString(4995,91995,7);

  	public static string LazyString4996()=> Cache[4996] ?? DecodeString(4996,92002,13);

  	public static string LazyString4997()=> Cache[4997] ?? DecodeString(4997,92015,7);

  	public static string LazyString4998()=> Cache[4998] ?? DecodeString(4998,92022,10);

  	public static string LazyString4999()=> Cache[4999] ?? DecodeString(4999,92032,7);

  	public static string LazyString5000()=> Cache[5000] ?? DecodeString(5000,92039,10);

  	public static string LazyString5001()=> Cache[5001] ?? DecodeString(5001,92049,7);

  	public static string LazyString5002()=> Cache[5002] ?? DecodeString(5002,92056,7);

  	public static string LazyString5003()=> Cache[5003] ?? DecodeString(5003,92063,7);

  	public static string LazyString5004()=> Cache[5004] ?? DecodeString(5004,92070,10);

  	public static string LazyString5005()=> Cache[5005] ?? DecodeString(5005,92080,7);

  	public static string LazyString5006()=> Cache[5006] ?? DecodeString(5006,92087,13);

  	public static string LazyString5007()=> Cache[5007] ?? DecodeString(5007,92100,7);

  	public static string LazyString5008()=> Cache[5008] ?? DecodeString(5008,92107,10);

  	public static string LazyString5009()=> Cache[5009] ?? DecodeString(5009,92117,7);

  	public static string LazyString5010()=> Cache[5010] ?? DecodeString(5010,92124,7);

  	public static string LazyString5011()=> Cache[5011] ?? DecodeString(5011,92131,7);

  	public static string LazyString5012()=> Cache[5012] ?? DecodeString(5012,92138,13);

  	public static string LazyString5013()=> Cache[5013] ?? DecodeString(5013,92151,7);

  	public static string LazyString5014()=> Cache[5014] ?? DecodeString(5014,92158,13);

  	public static string LazyString5015()=> Cache[5015] ?? DecodeString(5015,92171,7);

  	/// <summary>
  	/// Another span of 4: 92178 plus 4 gives 92182 for 5017. Like every other step, these short
  	/// entries only line up if the spans before them are exact.
  	/// </summary>
  	public static string LazyString5016()=> Cache[5016] ?? DecodeString(5016,92178,4);

  	public static string LazyString5017()=> Cache[5017] ?? DecodeString(5017,92182,7);

  	public static string LazyString5018()=> Cache[5018] ?? DecodeString(5018,92189,10);

  	public static string LazyString5019()=> Cache[5019] ?? DecodeString(5019,92199,7);

  	/// <summary>
  	/// The chain holds here as well: 92206 plus 4 gives 92210. A mismatch anywhere in the sequence
  	/// shows up as wrong text from that entry onward, not as an error on this line.
  	/// </summary>
  	public static string LazyString5020()=> Cache[5020] ?? DecodeString(5020,92206,4);

  	public static string LazyString5021()=> Cache[5021] ?? DecodeString(5021,92210,7);

  	public static string LazyString5022()=> Cache[5022] ?? DecodeString(5022,92217,13);

  	public static string LazyString5023()=> Cache[5023] ?? DecodeString(5023,92230,7);

  	public static string LazyString5024()=> Cache[5024] ?? DecodeString(5024,92237,15);

  	public static string LazyString5025()=> Cache[5025] ?? DecodeString(5025,92252,7);

  	public static string LazyString5026()=> Cache[5026] ?? DecodeString(5026,92259,7);

  	public static string LazyString5027()=> Cache[5027] ?? DecodeString(5027,92266,7);

  	public static string LazyString5028()=> Cache[5028] ?? DecodeString(5028,92273,10);

  	public static string LazyString5029()=> Cache[5029] ?? DecodeString(5029,92283,7);

  	public static string LazyString5030()=> Cache[5030] ?? DecodeString(5030,92290,10);

  	public static string LazyString5031()=> Cache[5031] ?? DecodeString(5031,92300,7);

  	public static string LazyString5032()=> Cache[5032] ?? DecodeString(5032,92307,7);

  	public static string LazyString5033()=> Cache[5033] ?? DecodeString(5033,92314,15);

  	public static string LazyString5034()=> Cache[5034] ?? DecodeString(5034,92329,7);

  	public static string LazyString5035()=> Cache[5035] ?? DecodeString(5035,92336,15);

  	public static string LazyString5036()=> Cache[5036] ?? DecodeString(5036,92351,7);

  	public static string LazyString5037()=> Cache[5037] ?? DecodeString(5037,92358,13);

  	public static string LazyString5038()=> Cache[5038] ?? DecodeString(5038,92371,7);

  	public static string LazyString5039()=> Cache[5039] ?? DecodeString(5039,92378,24);

  	public static string LazyString5040()=> Cache[5040] ?? DecodeString(5040,92402,7);

  	public static string LazyString5041()=> Cache[5041] ?? DecodeString(5041,92409,15);

  	public static string LazyString5042()=> Cache[5042] ?? DecodeString(5042,92424,7);

  	public static string LazyString5043()=> Cache[5043] ?? DecodeString(5043,92431,10);

  	public static string LazyString5044()=> Cache[5044] ?? DecodeString(5044,92441,7);

  	public static string LazyString5045()=> Cache[5045] ?? DecodeString(5045,92448,7);

  	public static string LazyString5046()=> Cache[5046] ?? DecodeString(5046,92455,7);

  	public static string LazyString5047()=> Cache[5047] ?? DecodeString(5047,92462,15);

  	public static string LazyString5048()=> Cache[5048] ?? DecodeString(5048,92477,7);

  	public static string LazyString5049()=> Cache[5049] ?? DecodeString(5049,92484,13);

  	public static string LazyString5050()=> Cache[5050] ?? DecodeString(5050,92497,7);

  	public static string LazyString5051()=> Cache[5051] ?? DecodeString(5051,92504,7);

  	public static string LazyString5052()=> Cache[5052] ?? DecodeString(5052,92511,7);

  	public static string LazyString5053()=> Cache[5053] ?? DecodeString(5053,92518,7);

  	public static string LazyString5054()=> Cache[5054] ?? DecodeString(5054,92525,18);

  	public static string LazyString5055()=> Cache[5055] ?? DecodeString(5055,92543,7);

  	public static string LazyString5056()=> Cache[5056] ?? DecodeString(5056,92550,18);

  	public static string LazyString5057()=> Cache[5057] ?? DecodeString(5057,92568,7);

  	public static string LazyString5058()=> Cache[5058] ?? DecodeString(5058,92575,21);

  	public static string LazyString5059()=> Cache[5059] ?? DecodeString(5059,92596,7);

  	public static string LazyString5060()=> Cache[5060] ?? DecodeString(5060,92603,18);

  	public static string LazyString5061()=> Cache[5061] ?? DecodeString(5061,92621,7);

  	public static string LazyString5062()=> Cache[5062] ?? DecodeString(5062,92628,15);

  	public static string LazyString5063()=> Cache[5063] ?? DecodeString(5063,92643,7);

  	public static string LazyString5064()=> Cache[5064] ?? DecodeString(5064,92650,18);

  	public static string LazyString5065()=> Cache[5065] ?? DecodeString(5065,92668,7);

  	public static string LazyString5066()=> Cache[5066] ?? DecodeString(5066,92675,10);

  	public static string LazyString5067()=> Cache[5067] ?? DecodeString(5067,92685,7);

  	public static string LazyString5068()=> Cache[5068] ?? DecodeString(5068,92692,21);

  	public static string LazyString5069()=> Cache[5069] ?? DecodeString(5069,92713,7);

  	public static string LazyString5070()=> Cache[5070] ?? DecodeString(5070,92720,13);

  	public static string LazyString5071()=> Cache[5071] ?? DecodeString(5071,92733,7);

  	public static string LazyString5072()=> Cache[5072] ?? DecodeString(5072,92740,21);

  	public static string LazyString5073()=> Cache[5073] ?? DecodeString(5073,92761,7);

  	public static string LazyString5074()=> Cache[5074] ?? DecodeString(5074,92768,13);

  	public static string LazyString5075()=> Cache[5075] ?? DecodeString(5075,92781,7);

  	public static string LazyString5076()=> Cache[5076] ?? DecodeString(5076,92788,10);

  	public static string LazyString5077()=> Cache[5077] ?? DecodeString(5077,92798,7);

  	public static string LazyString5078()=> Cache[5078] ?? DecodeString(5078,92805,19);

  	public static string LazyString5079()=> Cache[5079] ?? DecodeString(5079,92824,7);

  	public static string LazyString5080()=> Cache[5080] ?? DecodeString(5080,92831,8);

  	public static string LazyString5081()=> Cache[5081] ?? DecodeString(5081,92839,7);

  	public static string LazyString5082()=> Cache[5082] ?? DecodeString(5082,92846,10);

  	public static string LazyString5083()=> Cache[5083] ?? DecodeString(5083,92856,7);

  	public static string LazyString5084()=> Cache[5084] ?? DecodeString(5084,92863,15);

  	public static string LazyString5085()=> Cache[5085] ?? DecodeString(5085,92878,7);

  	public static string LazyString5086()=> Cache[5086] ?? DecodeString(5086,92885,21);

  	public static string LazyString5087()=> Cache[5087] ?? DecodeString(5087,92906,7);

  	public static string LazyString5088()=> Cache[5088] ?? DecodeString(5088,92913,7);

  	public static string LazyString5089()=> Cache[5089] ?? DecodeString(5089,92920,7);

  	public static string LazyString5090()=> Cache[5090] ?? DecodeString(5090,92927,15);

  	public static string LazyString5091()=> Cache[5091] ?? DecodeString(5091,92942,7);

  	public static string LazyString5092()=> Cache[5092] ?? DecodeString(5092,92949,7);

  	public static string LazyString5093()=> Cache[5093] ?? DecodeString(5093,92956,8);

  	public static string LazyString5094()=> Cache[5094] ?? DecodeString(5094,92964,7);

  	public static string LazyString5095()=> Cache[5095] ?? DecodeString(5095,92971,13);

  	public static string LazyString5096()=> Cache[5096] ?? DecodeString(5096,92984,7);

  	public static string LazyString5097()=> Cache[5097] ?? DecodeString(5097,92991,18);

  	public static string LazyString5098()=> Cache[5098] ?? DecodeString(5098,93009,7);

  	public static string LazyString5099()=> Cache[5099] ?? DecodeString(5099,93016,13);

  	public static string LazyString5100()=> Cache[5100] ?? DecodeString(5100,93029,7);

  	public static string LazyString5101()=> Cache[5101] ?? DecodeString(5101,93036,15);

  	public static string LazyString5102()=> Cache[5102] ?? DecodeString(5102,93051,7);

  	public static string LazyString5103()=> Cache[5103] ?? DecodeString(5103,93058,10);

  	public static string LazyString5104()=> Cache[5104] ?? DecodeString(5104,93068,7);

  	public static string LazyString5105()=> Cache[5105] ?? DecodeString(5105,93075,7);

  	public static string LazyString5106()=> Cache[5106] ?? DecodeString(5106,93082,7);

  	public static string LazyString5107()=> Cache[5107] ?? DecodeString(5107,93089,15);

  	public static string LazyString5108()=> Cache[5108] ?? DecodeString(5108,93104,7);

  	public static string LazyString5109()=> Cache[5109] ?? DecodeString(5109,93111,7);

  	public static string LazyString5110()=> Cache[5110] ?? DecodeString(5110,93118,7);

  	public static string LazyString5111()=> Cache[5111] ?? DecodeString(5111,93125,7);

  	public static string LazyString5112()=> Cache[5112] ?? DecodeString(5112,93132,7);

  	public static string LazyString5113()=> Cache[5113] ?? DecodeString(5113,93139,15);

  	public static string LazyString5114()=> Cache[5114] ?? DecodeString(5114,93154,7);

  	public static string LazyString5115()=> Cache[5115] ?? DecodeString(5115,93161,24);

  	public static string LazyString5116()=> Cache[5116] ?? DecodeString(5116,93185,7);

  	public static string LazyString5117()=> Cache[5117] ?? DecodeString(5117,93192,18);

  	public static string LazyString5118()=> Cache[5118] ?? DecodeString(5118,93210,7);

  	public static string LazyString5119()=> Cache[5119] ?? DecodeString(5119,93217,10);

  	public static string LazyString5120()=> Cache[5120] ?? DecodeString(5120,93227,7);

  	public static string LazyString5121()=> Cache[5121] ?? DecodeString(5121,93234,7);

  	public static string LazyString5122()=> Cache[5122] ?? DecodeString(5122,93241,7);

  	public static string LazyString5123()=> Cache[5123] ?? DecodeString(5123,93248,18);

  	public static string LazyString5124()=> Cache[5124] ?? DecodeString(5124,93266,7);

  	public static string LazyString5125()=> Cache[5125] ?? DecodeString(5125,93273,24);

  	public static string LazyString5126()=> Cache[5126] ?? DecodeString(5126,93297,7);

  	public static string LazyString5127()=> Cache[5127] ?? DecodeString(5127,93304,18);

  	public static string LazyString5128()=> Cache[5128] ?? DecodeString(5128,93322,7);

  	public static string LazyString5129()=> Cache[5129] ?? DecodeString(5129,93329,10);

  	public static string LazyString5130()=> Cache[5130] ?? DecodeString(5130,93339,7);

  	public static string LazyString5131()=> Cache[5131] ?? DecodeString(5131,93346,7);

  	public static string LazyString5132()=> Cache[5132] ?? DecodeString(5132,93353,7);

  	public static string LazyString5133()=> Cache[5133] ?? DecodeString(5133,93360,8);

  	public static string LazyString5134()=> Cache[5134] ?? DecodeString(5134,93368,7);

  	public static string LazyString5135()=> Cache[5135] ?? DecodeString(5135,93375,7);

  	public static string LazyString5136()=> Cache[5136] ?? DecodeString(5136,93382,7);

  	public static string LazyString5137()=> Cache[5137] ?? DecodeString(5137,93389,8);

  	public static string LazyString5138()=> Cache[5138] ?? DecodeString(5138,93397,7);

  	public static string LazyString5139()=> Cache[5139] ?? DecodeString(5139,93404,8);

  	public static string LazyString5140()=> Cache[5140] ?? DecodeString(5140,93412,7);

  	public static string LazyString5141()=> Cache[5141] ?? DecodeString(5141,93419,13);

  	public static string LazyString5142()=> Cache[5142] ?? DecodeString(5142,93432,7);

  	public static string LazyString5143()=> Cache[5143] ?? DecodeString(5143,93439,13);

  	public static string LazyString5144()=> Cache[5144] ?? DecodeString(5144,93452,7);

  	public static string LazyString5145()=> Cache[5145] ?? DecodeString(5145,93459,18);

  	public static string LazyString5146()=> Cache[5146] ?? DecodeString(5146,93477,7);

  	public static string LazyString5147()=> Cache[5147] ?? DecodeString(5147,93484,13);

  	public static string LazyString5148()=> Cache[5148] ?? DecodeString(5148,93497,7);

  	public static string LazyString5149()=> Cache[5149] ?? DecodeString(5149,93504,21);

  	public static string LazyString5150()=> Cache[5150] ?? DecodeString(5150,93525,7);

  	public static string LazyString5151()=> Cache[5151] ?? DecodeString(5151,93532,10);

  	public static string LazyString5152()=> Cache[5152] ?? DecodeString(5152,93542,7);

  	public static string LazyString5153()=> Cache[5153] ?? DecodeString(5153,93549,7);

  	public static string LazyString5154()=> Cache[5154] ?? DecodeString(5154,93556,7);

  	public static string LazyString5155()=> Cache[5155] ?? DecodeString(5155,93563,7);

  	public static string LazyString5156()=> Cache[5156] ?? DecodeString(5156,93570,10);

  	public static string LazyString5157()=> Cache[5157] ?? DecodeString(5157,93580,7);

  	public static string LazyString5158()=> Cache[5158] ?? DecodeString(5158,93587,13);

  	public static string LazyString5159()=> Cache[5159] ?? DecodeString(5159,93600,7);

  	public static string LazyString5160()=> Cache[5160] ?? DecodeString(5160,93607,7);

  	public static string LazyString5161()=> Cache[5161] ?? DecodeString(5161,93614,7);

  	public static string LazyString5162()=> Cache[5162] ?? DecodeString(5162,93621,13);

  	public static string LazyString5163()=> Cache[5163] ?? DecodeString(5163,93634,7);

  	public static string LazyString5164()=> Cache[5164] ?? DecodeString(5164,93641,18);

  	public static string LazyString5165()=> Cache[5165] ?? DecodeString(5165,93659,7);

  	public static string LazyString5166()=> Cache[5166] ?? DecodeString(5166,93666,13);

  	public static string LazyString5167()=> Cache[5167] ?? DecodeString(5167,93679,7);

  	public static string LazyString5168()=> Cache[5168] ?? DecodeString(5168,93686,13);

  	public static string LazyString5169()=> Cache[5169] ?? DecodeString(5169,93699,7);

  	public static string LazyString5170()=> Cache[5170] ?? DecodeString(5170,93706,13);

  	public static string LazyString5171()=> Cache[5171] ?? DecodeString(5171,93719,7);

  	public static string LazyString5172()=> Cache[5172] ?? DecodeString(5172,93726,15);

  	public static string LazyString5173()=> Cache[5173] ?? DecodeString(5173,93741,7);

  	public static string LazyString5174()=> Cache[5174] ?? DecodeString(5174,93748,7);

  	public static string LazyString5175()=> Cache[5175] ?? DecodeString(5175,93755,7);

  	public static string LazyString5176()=> Cache[5176] ?? DecodeString(5176,93762,7);

  	public static string LazyString5177()=> Cache[5177] ?? DecodeString(5177,93769,7);

  	public static string LazyString5178()=> Cache[5178] ?? DecodeString(5178,93776,18);

  	public static string LazyString5179()=> Cache[5179] ?? DecodeString(5179,93794,7);

  	public static string LazyString5180()=> Cache[5180] ?? DecodeString(5180,93801,7);

  	public static string LazyString5181()=> Cache[5181] ?? DecodeString(5181,93808,7);

  	public static string LazyString5182()=> Cache[5182] ?? DecodeString(5182,93815,7);

  	/// <summary>
  	/// This is the last accessor in this part of the class. It covers 93822 through 93834, because
  	/// 93822 plus 13 gives 93835. The embedded table therefore has to reach at least offset 93835.
  	/// The next entry number, 5184, would have to start at 93835 to keep the chain unbroken.
  	/// </summary>
  	public static string LazyString5183()=> Cache[5183] ?? DecodeString(5183,93822,13);

  }
}
