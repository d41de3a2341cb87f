/*
 * Provides parameterless static string accessors in iid, each tied to one numbered slot of antn,
 * from 11226 up to 11570. Each accessor reads its slot and returns the entry as it is when it is
 * non-null. Only a null entry leads to a call to anto, with the same slot number and two further
 * integers, and that call's result is returned. Every call's second argument equals the previous
 * call's second argument plus its third, so the pairs lie end to end from 527532 to 535002. None
 * of the accessors calls another, so they impose no order among themselves.
 */
namespace beltetra
{
    internal partial class iid
    {
        /// <summary>
        /// The first accessor reads slot 11226. A non-null entry is returned and anto is never
        /// reached. A null entry gives anto(11226, 527532, 23), and the caller gets exactly what
        /// anto returns, null included. The first argument of anto always repeats the array index,
        /// so the null check and the fallback refer to the same slot. Editing one number without
        /// the other would break that pairing.
        /// </summary>
        public static string CdX() { return antn[11226] ?? anto(11226, 527532, 23); }
        /// <summary>
        /// Worked chain step: the previous call passes 527532 and 23, and 527532 + 23 = 527555,
        /// which is this call's second argument. Cdx and CdX differ only in letter case, which C#
        /// treats as two separate members, so neither can be renamed to the other's spelling.
        /// </summary>
        public static string Cdx() { return antn[11227] ?? anto(11227, 527555, 16); }
        public static string CdY() { return antn[11228] ?? anto(11228, 527571, 22); }
        /// <summary>
        /// Slot 11229 follows 11228 with no gap. Slot numbers rise by one per line through the
        /// whole class part, so a slot's position can be found by counting lines from 11226. The
        /// step holds here too: 527571 + 22 = 527593.
        /// </summary>
        public static string Cdy() { return antn[11229] ?? anto(11229, 527593, 20); }
        public static string CdZ() { return antn[11230] ?? anto(11230, 527613, 24); }
        public static string Cdz() { return antn[11231] ?? anto(11231, 527637, 21); }
        /// <summary>
        /// CEA starts a new prefix, but the slot count and the chain carry straight on from the Cd
        /// run: 527658 is 527637 + 21, and this call adds 30 to give 527688 for CEa.
        /// </summary>
        public static string CEA() { return antn[11232] ?? anto(11232, 527658, 30); }
        public static string CEa() { return antn[11233] ?? anto(11233, 527688, 15); }
        public static string CEB() { return antn[11234] ?? anto(11234, 527703, 19); }
        /// <summary>
        /// Three short third arguments follow: 6, 6 and 5. The chain still holds: 527722 + 6 =
        /// 527728 for CEC, then 527728 + 6 = 527734 for CEc, then 527734 + 5 = 527739 for CED.
        /// Short values change only how far the next second argument moves.
        /// </summary>
        public static string CEb() { return antn[11235] ?? anto(11235, 527722, 6); }
        public static string CEC() { return antn[11236] ?? anto(11236, 527728, 6); }
        public static string CEc() { return antn[11237] ?? anto(11237, 527734, 5); }
        public static string CED() { return antn[11238] ?? anto(11238, 527739, 27); }
        public static string CEd() { return antn[11239] ?? anto(11239, 527766, 30); }
        public static string CEE() { return antn[11240] ?? anto(11240, 527796, 16); }
        public static string CEe() { return antn[11241] ?? anto(11241, 527812, 19); }
        public static string CEF() { return antn[11242] ?? anto(11242, 527831, 20); }
        public static string CEf() { return antn[11243] ?? anto(11243, 527851, 20); }
        public static string CEG() { return antn[11244] ?? anto(11244, 527871, 20); }
        public static string CEg() { return antn[11245] ?? anto(11245, 527891, 17); }
        public static string CEH() { return antn[11246] ?? anto(11246, 527908, 7); }
        public static string CEh() { return antn[11247] ?? anto(11247, 527915, 6); }
        public static string CEI() { return antn[11248] ?? anto(11248, 527921, 27); }
        public static string CEi() { return antn[11249] ?? anto(11249, 527948, 22); }
        public static string CEJ() { return antn[11250] ?? anto(11250, 527970, 19); }
        public static string CEj() { return antn[11251] ?? anto(11251, 527989, 18); }
        public static string CEK() { return antn[11252] ?? anto(11252, 528007, 24); }
        public static string CEk() { return antn[11253] ?? anto(11253, 528031, 31); }
        public static string CEL() { return antn[11254] ?? anto(11254, 528062, 20); }
        public static string CEl() { return antn[11255] ?? anto(11255, 528082, 23); }
        /// <summary>
        /// At 40, this is the largest third argument in the CE run. The next start is 528105 + 40 =
        /// 528145, the value CEm passes. Changing any third argument here would put every later
        /// second argument out of step with the chain.
        /// </summary>
        public static string CEM() { return antn[11256] ?? anto(11256, 528105, 40); }
        public static string CEm() { return antn[11257] ?? anto(11257, 528145, 17); }
        public static string CEN() { return antn[11258] ?? anto(11258, 528162, 25); }
        public static string CEn() { return antn[11259] ?? anto(11259, 528187, 16); }
        public static string CEO() { return antn[11260] ?? anto(11260, 528203, 13); }
        public static string CEo() { return antn[11261] ?? anto(11261, 528216, 10); }
        public static string CEP() { return antn[11262] ?? anto(11262, 528226, 16); }
        public static string CEp() { return antn[11263] ?? anto(11263, 528242, 18); }
        public static string CEQ() { return antn[11264] ?? anto(11264, 528260, 22); }
        public static string CEq() { return antn[11265] ?? anto(11265, 528282, 23); }
        public static string CER() { return antn[11266] ?? anto(11266, 528305, 12); }
        public static string CEr() { return antn[11267] ?? anto(11267, 528317, 6); }
        public static string CES() { return antn[11268] ?? anto(11268, 528323, 23); }
        public static string CEs() { return antn[11269] ?? anto(11269, 528346, 17); }
        /// <summary>
        /// Slot 11270 passes 33, so CEt's second argument is 528363 + 33 = 528396. Each pair
        /// depends only on the one before it, so the chain can be checked one line at a time.
        /// </summary>
        public static string CET() { return antn[11270] ?? anto(11270, 528363, 33); }
        public static string CEt() { return antn[11271] ?? anto(11271, 528396, 20); }
        public static string CEU() { return antn[11272] ?? anto(11272, 528416, 28); }
        public static string CEu() { return antn[11273] ?? anto(11273, 528444, 26); }
        public static string CEV() { return antn[11274] ?? anto(11274, 528470, 35); }
        public static string CEv() { return antn[11275] ?? anto(11275, 528505, 23); }
        public static string CEW() { return antn[11276] ?? anto(11276, 528528, 27); }
        public static string CEw() { return antn[11277] ?? anto(11277, 528555, 20); }
        public static string CEX() { return antn[11278] ?? anto(11278, 528575, 29); }
        public static string CEx() { return antn[11279] ?? anto(11279, 528604, 27); }
        public static string CEY() { return antn[11280] ?? anto(11280, 528631, 24); }
        public static string CEy() { return antn[11281] ?? anto(11281, 528655, 19); }
        public static string CEZ() { return antn[11282] ?? anto(11282, 528674, 25); }
        public static string CEz() { return antn[11283] ?? anto(11283, 528699, 25); }
        /// <summary>
        /// The prefix changes from CE to Ce, and the slot numbers continue without a gap: CEz used
        /// 11283 and CeA uses 11284. The second argument 528724 is 528699 + 25, carried over from
        /// CEz.
        /// </summary>
        public static string CeA() { return antn[11284] ?? anto(11284, 528724, 33); }
        public static string Cea() { return antn[11285] ?? anto(11285, 528757, 23); }
        public static string CeB() { return antn[11286] ?? anto(11286, 528780, 29); }
        public static string Ceb() { return antn[11287] ?? anto(11287, 528809, 21); }
        public static string CeC() { return antn[11288] ?? anto(11288, 528830, 31); }
        public static string Cec() { return antn[11289] ?? anto(11289, 528861, 24); }
        public static string CeD() { return antn[11290] ?? anto(11290, 528885, 23); }
        public static string Ced() { return antn[11291] ?? anto(11291, 528908, 28); }
        public static string CeE() { return antn[11292] ?? anto(11292, 528936, 26); }
        public static string Cee() { return antn[11293] ?? anto(11293, 528962, 20); }
        public static string CeF() { return antn[11294] ?? anto(11294, 528982, 38); }
        public static string Cef() { return antn[11295] ?? anto(11295, 529020, 23); }
        public static string CeG() { return antn[11296] ?? anto(11296, 529043, 23); }
        public static string Ceg() { return antn[11297] ?? anto(11297, 529066, 16); }
        public static string CeH() { return antn[11298] ?? anto(11298, 529082, 32); }
        public static string Ceh() { return antn[11299] ?? anto(11299, 529114, 26); }
        /// <summary>
        /// Here the third arguments grow, starting with 58 on slot 11300. The step gives 529140 +
        /// 58 = 529198, which Cei then passes. Larger third arguments move the chain further but
        /// follow the same rule.
        /// </summary>
        public static string CeI() { return antn[11300] ?? anto(11300, 529140, 58); }
        public static string Cei() { return antn[11301] ?? anto(11301, 529198, 44); }
        public static string CeJ() { return antn[11302] ?? anto(11302, 529242, 48); }
        public static string Cej() { return antn[11303] ?? anto(11303, 529290, 38); }
        public static string CeK() { return antn[11304] ?? anto(11304, 529328, 49); }
        public static string Cek() { return antn[11305] ?? anto(11305, 529377, 48); }
        public static string CeL() { return antn[11306] ?? anto(11306, 529425, 54); }
        public static string Cel() { return antn[11307] ?? anto(11307, 529479, 44); }
        public static string CeM() { return antn[11308] ?? anto(11308, 529523, 57); }
        public static string Cem() { return antn[11309] ?? anto(11309, 529580, 52); }
        public static string CeN() { return antn[11310] ?? anto(11310, 529632, 56); }
        public static string Cen() { return antn[11311] ?? anto(11311, 529688, 45); }
        public static string CeO() { return antn[11312] ?? anto(11312, 529733, 44); }
        public static string Ceo() { return antn[11313] ?? anto(11313, 529777, 41); }
        public static string CeP() { return antn[11314] ?? anto(11314, 529818, 36); }
        public static string Cep() { return antn[11315] ?? anto(11315, 529854, 35); }
        public static string CeQ() { return antn[11316] ?? anto(11316, 529889, 48); }
        public static string Ceq() { return antn[11317] ?? anto(11317, 529937, 45); }
        /// <summary>
        /// After the run of large values, the third arguments drop back to 21 and 20. For example,
        /// 529982 + 21 = 530003 for Cer, and 530003 + 20 = 530023 for CeS.
        /// </summary>
        public static string CeR() { return antn[11318] ?? anto(11318, 529982, 21); }
        public static string Cer() { return antn[11319] ?? anto(11319, 530003, 20); }
        public static string CeS() { return antn[11320] ?? anto(11320, 530023, 32); }
        public static string Ces() { return antn[11321] ?? anto(11321, 530055, 23); }
        public static string CeT() { return antn[11322] ?? anto(11322, 530078, 23); }
        public static string Cet() { return antn[11323] ?? anto(11323, 530101, 20); }
        public static string CeU() { return antn[11324] ?? anto(11324, 530121, 37); }
        public static string Ceu() { return antn[11325] ?? anto(11325, 530158, 38); }
        public static string CeV() { return antn[11326] ?? anto(11326, 530196, 21); }
        public static string Cev() { return antn[11327] ?? anto(11327, 530217, 20); }
        public static string CeW() { return antn[11328] ?? anto(11328, 530237, 25); }
        public static string Cew() { return antn[11329] ?? anto(11329, 530262, 27); }
        /// <summary>
        /// Six neighbouring accessors pass third arguments between 54 and 58: 54, 58, 56, 58, 54,
        /// 56. Their second arguments climb from 530289 through 530343, 530401, 530457 and 530515
        /// to 530569.
        /// </summary>
        public static string CeX() { return antn[11330] ?? anto(11330, 530289, 54); }
        public static string Cex() { return antn[11331] ?? anto(11331, 530343, 58); }
        public static string CeY() { return antn[11332] ?? anto(11332, 530401, 56); }
        public static string Cey() { return antn[11333] ?? anto(11333, 530457, 58); }
        public static string CeZ() { return antn[11334] ?? anto(11334, 530515, 54); }
        public static string Cez() { return antn[11335] ?? anto(11335, 530569, 56); }
        /// <summary>
        /// CFA opens the CF prefix on slot 11336. Its second argument 530625 is Cez's 530569 + 56,
        /// and its own 9 makes CFa start at 530634.
        /// </summary>
        public static string CFA() { return antn[11336] ?? anto(11336, 530625, 9); }
        public static string CFa() { return antn[11337] ?? anto(11337, 530634, 14); }
        public static string CFB() { return antn[11338] ?? anto(11338, 530648, 24); }
        public static string CFb() { return antn[11339] ?? anto(11339, 530672, 34); }
        public static string CFC() { return antn[11340] ?? anto(11340, 530706, 52); }
        public static string CFc() { return antn[11341] ?? anto(11341, 530758, 47); }
        public static string CFD() { return antn[11342] ?? anto(11342, 530805, 38); }
        public static string CFd() { return antn[11343] ?? anto(11343, 530843, 40); }
        public static string CFE() { return antn[11344] ?? anto(11344, 530883, 24); }
        public static string CFe() { return antn[11345] ?? anto(11345, 530907, 30); }
        public static string CFF() { return antn[11346] ?? anto(11346, 530937, 28); }
        public static string CFf() { return antn[11347] ?? anto(11347, 530965, 43); }
        public static string CFG() { return antn[11348] ?? anto(11348, 531008, 28); }
        public static string CFg() { return antn[11349] ?? anto(11349, 531036, 39); }
        public static string CFH() { return antn[11350] ?? anto(11350, 531075, 31); }
        public static string CFh() { return antn[11351] ?? anto(11351, 531106, 32); }
        public static string CFI() { return antn[11352] ?? anto(11352, 531138, 28); }
        public static string CFi() { return antn[11353] ?? anto(11353, 531166, 35); }
        public static string CFJ() { return antn[11354] ?? anto(11354, 531201, 28); }
        public static string CFj() { return antn[11355] ?? anto(11355, 531229, 35); }
        public static string CFK() { return antn[11356] ?? anto(11356, 531264, 30); }
        public static string CFk() { return antn[11357] ?? anto(11357, 531294, 27); }
        public static string CFL() { return antn[11358] ?? anto(11358, 531321, 38); }
        public static string CFl() { return antn[11359] ?? anto(11359, 531359, 37); }
        public static string CFM() { return antn[11360] ?? anto(11360, 531396, 26); }
        public static string CFm() { return antn[11361] ?? anto(11361, 531422, 36); }
        public static string CFN() { return antn[11362] ?? anto(11362, 531458, 22); }
        /// <summary>
        /// CFn passes a small third argument, 9, between CFN's 22 and CFO's 35. The chain gives
        /// 531480 + 9 = 531489 for CFO. The size of a third argument plays no other part in the
        /// shown code.
        /// </summary>
        public static string CFn() { return antn[11363] ?? anto(11363, 531480, 9); }
        public static string CFO() { return antn[11364] ?? anto(11364, 531489, 35); }
        public static string CFo() { return antn[11365] ?? anto(11365, 531524, 28); }
        public static string CFP() { return antn[11366] ?? anto(11366, 531552, 40); }
        public static string CFp() { return antn[11367] ?? anto(11367, 531592, 23); }
        public static string CFQ() { return antn[11368] ?? anto(11368, 531615, 11); }
        public static string CFq() { return antn[11369] ?? anto(11369, 531626, 9); }
        public static string CFR() { return antn[11370] ?? anto(11370, 531635, 23); }
        public static string CFr() { return antn[11371] ?? anto(11371, 531658, 18); }
        public static string CFS() { return antn[11372] ?? anto(11372, 531676, 22); }
        public static string CFs() { return antn[11373] ?? anto(11373, 531698, 20); }
        public static string CFT() { return antn[11374] ?? anto(11374, 531718, 27); }
        public static string CFt() { return antn[11375] ?? anto(11375, 531745, 29); }
        public static string CFU() { return antn[11376] ?? anto(11376, 531774, 24); }
        public static string CFu() { return antn[11377] ?? anto(11377, 531798, 20); }
        public static string CFV() { return antn[11378] ?? anto(11378, 531818, 25); }
        public static string CFv() { return antn[11379] ?? anto(11379, 531843, 16); }
        public static string CFW() { return antn[11380] ?? anto(11380, 531859, 34); }
        public static string CFw() { return antn[11381] ?? anto(11381, 531893, 29); }
        public static string CFX() { return antn[11382] ?? anto(11382, 531922, 23); }
        public static string CFx() { return antn[11383] ?? anto(11383, 531945, 22); }
        public static string CFY() { return antn[11384] ?? anto(11384, 531967, 41); }
        public static string CFy() { return antn[11385] ?? anto(11385, 532008, 24); }
        public static string CFZ() { return antn[11386] ?? anto(11386, 532032, 25); }
        public static string CFz() { return antn[11387] ?? anto(11387, 532057, 18); }
        /// <summary>
        /// CfA begins the Cf prefix on slot 11388. Its second argument 532075 is 532057 + 18, taken
        /// from CFz. Names such as CfA and CFA differ only in case, and each is a distinct member.
        /// </summary>
        public static string CfA() { return antn[11388] ?? anto(11388, 532075, 32); }
        public static string Cfa() { return antn[11389] ?? anto(11389, 532107, 26); }
        public static string CfB() { return antn[11390] ?? anto(11390, 532133, 32); }
        public static string Cfb() { return antn[11391] ?? anto(11391, 532165, 26); }
        public static string CfC() { return antn[11392] ?? anto(11392, 532191, 29); }
        public static string Cfc() { return antn[11393] ?? anto(11393, 532220, 27); }
        public static string CfD() { return antn[11394] ?? anto(11394, 532247, 19); }
        public static string Cfd() { return antn[11395] ?? anto(11395, 532266, 20); }
        public static string CfE() { return antn[11396] ?? anto(11396, 532286, 27); }
        public static string Cfe() { return antn[11397] ?? anto(11397, 532313, 19); }
        public static string CfF() { return antn[11398] ?? anto(11398, 532332, 22); }
        public static string Cff() { return antn[11399] ?? anto(11399, 532354, 19); }
        /// <summary>
        /// A run of small third arguments starts here: six values of 6 for slots 11400 to 11404, so
        /// the second arguments step 532373, 532379, 532385, 532391, 532397 and then 532403 for
        /// Cfi.
        /// </summary>
        public static string CfG() { return antn[11400] ?? anto(11400, 532373, 6); }
        public static string Cfg() { return antn[11401] ?? anto(11401, 532379, 6); }
        public static string CfH() { return antn[11402] ?? anto(11402, 532385, 6); }
        public static string Cfh() { return antn[11403] ?? anto(11403, 532391, 6); }
        public static string CfI() { return antn[11404] ?? anto(11404, 532397, 6); }
        public static string Cfi() { return antn[11405] ?? anto(11405, 532403, 4); }
        /// <summary>
        /// CfJ passes the smallest third argument in this part, 2. It moves the chain from 532407
        /// to 532409, the second argument used by Cfj, which in turn passes 3 to reach 532412.
        /// </summary>
        public static string CfJ() { return antn[11406] ?? anto(11406, 532407, 2); }
        public static string Cfj() { return antn[11407] ?? anto(11407, 532409, 3); }
        public static string CfK() { return antn[11408] ?? anto(11408, 532412, 11); }
        public static string Cfk() { return antn[11409] ?? anto(11409, 532423, 10); }
        public static string CfL() { return antn[11410] ?? anto(11410, 532433, 33); }
        /// <summary>
        /// Slot 11411 passes 3 right after CfL's 33. The step arithmetic is 532433 + 33 = 532466
        /// for this line, then 532466 + 3 = 532469 for CfM.
        /// </summary>
        public static string Cfl() { return antn[11411] ?? anto(11411, 532466, 3); }
        public static string CfM() { return antn[11412] ?? anto(11412, 532469, 6); }
        public static string Cfm() { return antn[11413] ?? anto(11413, 532475, 9); }
        public static string CfN() { return antn[11414] ?? anto(11414, 532484, 10); }
        public static string Cfn() { return antn[11415] ?? anto(11415, 532494, 10); }
        public static string CfO() { return antn[11416] ?? anto(11416, 532504, 11); }
        public static string Cfo() { return antn[11417] ?? anto(11417, 532515, 10); }
        public static string CfP() { return antn[11418] ?? anto(11418, 532525, 27); }
        public static string Cfp() { return antn[11419] ?? anto(11419, 532552, 18); }
        public static string CfQ() { return antn[11420] ?? anto(11420, 532570, 7); }
        public static string Cfq() { return antn[11421] ?? anto(11421, 532577, 6); }
        public static string CfR() { return antn[11422] ?? anto(11422, 532583, 4); }
        public static string Cfr() { return antn[11423] ?? anto(11423, 532587, 19); }
        public static string CfS() { return antn[11424] ?? anto(11424, 532606, 28); }
        public static string Cfs() { return antn[11425] ?? anto(11425, 532634, 16); }
        public static string CfT() { return antn[11426] ?? anto(11426, 532650, 16); }
        public static string Cft() { return antn[11427] ?? anto(11427, 532666, 21); }
        public static string CfU() { return antn[11428] ?? anto(11428, 532687, 27); }
        public static string Cfu() { return antn[11429] ?? anto(11429, 532714, 38); }
        public static string CfV() { return antn[11430] ?? anto(11430, 532752, 45); }
        public static string Cfv() { return antn[11431] ?? anto(11431, 532797, 10); }
        public static string CfW() { return antn[11432] ?? anto(11432, 532807, 9); }
        public static string Cfw() { return antn[11433] ?? anto(11433, 532816, 12); }
        public static string CfX() { return antn[11434] ?? anto(11434, 532828, 26); }
        public static string Cfx() { return antn[11435] ?? anto(11435, 532854, 21); }
        public static string CfY() { return antn[11436] ?? anto(11436, 532875, 8); }
        public static string Cfy() { return antn[11437] ?? anto(11437, 532883, 32); }
        public static string CfZ() { return antn[11438] ?? anto(11438, 532915, 19); }
        public static string Cfz() { return antn[11439] ?? anto(11439, 532934, 16); }
        /// <summary>
        /// CGA begins the CG prefix on slot 11440 with second argument 532950, which is Cfz's
        /// 532934 + 16. This part holds only short accessors, so it declares no extra fields.
        /// </summary>
        public static string CGA() { return antn[11440] ?? anto(11440, 532950, 10); }
        public static string CGa() { return antn[11441] ?? anto(11441, 532960, 17); }
        public static string CGB() { return antn[11442] ?? anto(11442, 532977, 15); }
        public static string CGb() { return antn[11443] ?? anto(11443, 532992, 15); }
        public static string CGC() { return antn[11444] ?? anto(11444, 533007, 14); }
        public static string CGc() { return antn[11445] ?? anto(11445, 533021, 9); }
        public static string CGD() { return antn[11446] ?? anto(11446, 533030, 19); }
        public static string CGd() { return antn[11447] ?? anto(11447, 533049, 10); }
        public static string CGE() { return antn[11448] ?? anto(11448, 533059, 12); }
        public static string CGe() { return antn[11449] ?? anto(11449, 533071, 11); }
        public static string CGF() { return antn[11450] ?? anto(11450, 533082, 12); }
        public static string CGf() { return antn[11451] ?? anto(11451, 533094, 15); }
        public static string CGG() { return antn[11452] ?? anto(11452, 533109, 12); }
        public static string CGg() { return antn[11453] ?? anto(11453, 533121, 13); }
        public static string CGH() { return antn[11454] ?? anto(11454, 533134, 13); }
        public static string CGh() { return antn[11455] ?? anto(11455, 533147, 12); }
        public static string CGI() { return antn[11456] ?? anto(11456, 533159, 9); }
        public static string CGi() { return antn[11457] ?? anto(11457, 533168, 15); }
        /// <summary>
        /// CGJ passes 38 amid a run of mostly smaller values. The next start is 533183 + 38 =
        /// 533221 for CGj, which passes 6, giving 533227 for CGK.
        /// </summary>
        public static string CGJ() { return antn[11458] ?? anto(11458, 533183, 38); }
        public static string CGj() { return antn[11459] ?? anto(11459, 533221, 6); }
        public static string CGK() { return antn[11460] ?? anto(11460, 533227, 11); }
        public static string CGk() { return antn[11461] ?? anto(11461, 533238, 18); }
        public static string CGL() { return antn[11462] ?? anto(11462, 533256, 5); }
        public static string CGl() { return antn[11463] ?? anto(11463, 533261, 25); }
        public static string CGM() { return antn[11464] ?? anto(11464, 533286, 49); }
        public static string CGm() { return antn[11465] ?? anto(11465, 533335, 29); }
        public static string CGN() { return antn[11466] ?? anto(11466, 533364, 10); }
        public static string CGn() { return antn[11467] ?? anto(11467, 533374, 13); }
        public static string CGO() { return antn[11468] ?? anto(11468, 533387, 10); }
        public static string CGo() { return antn[11469] ?? anto(11469, 533397, 14); }
        public static string CGP() { return antn[11470] ?? anto(11470, 533411, 13); }
        public static string CGp() { return antn[11471] ?? anto(11471, 533424, 13); }
        public static string CGQ() { return antn[11472] ?? anto(11472, 533437, 15); }
        public static string CGq() { return antn[11473] ?? anto(11473, 533452, 18); }
        public static string CGR() { return antn[11474] ?? anto(11474, 533470, 7); }
        public static string CGr() { return antn[11475] ?? anto(11475, 533477, 8); }
        public static string CGS() { return antn[11476] ?? anto(11476, 533485, 9); }
        public static string CGs() { return antn[11477] ?? anto(11477, 533494, 10); }
        public static string CGT() { return antn[11478] ?? anto(11478, 533504, 8); }
        public static string CGt() { return antn[11479] ?? anto(11479, 533512, 8); }
        public static string CGU() { return antn[11480] ?? anto(11480, 533520, 6); }
        public static string CGu() { return antn[11481] ?? anto(11481, 533526, 15); }
        public static string CGV() { return antn[11482] ?? anto(11482, 533541, 10); }
        public static string CGv() { return antn[11483] ?? anto(11483, 533551, 7); }
        public static string CGW() { return antn[11484] ?? anto(11484, 533558, 9); }
        public static string CGw() { return antn[11485] ?? anto(11485, 533567, 8); }
        public static string CGX() { return antn[11486] ?? anto(11486, 533575, 6); }
        public static string CGx() { return antn[11487] ?? anto(11487, 533581, 8); }
        public static string CGY() { return antn[11488] ?? anto(11488, 533589, 4); }
        public static string CGy() { return antn[11489] ?? anto(11489, 533593, 8); }
        public static string CGZ() { return antn[11490] ?? anto(11490, 533601, 7); }
        public static string CGz() { return antn[11491] ?? anto(11491, 533608, 5); }
        /// <summary>
        /// The prefix changes from CG to Cg at slot 11492. The second argument 533613 equals CGz's
        /// 533608 + 5, so the chain does not reset at a change of prefix.
        /// </summary>
        public static string CgA() { return antn[11492] ?? anto(11492, 533613, 7); }
        public static string Cga() { return antn[11493] ?? anto(11493, 533620, 7); }
        public static string CgB() { return antn[11494] ?? anto(11494, 533627, 8); }
        public static string Cgb() { return antn[11495] ?? anto(11495, 533635, 9); }
        public static string CgC() { return antn[11496] ?? anto(11496, 533644, 8); }
        public static string Cgc() { return antn[11497] ?? anto(11497, 533652, 8); }
        public static string CgD() { return antn[11498] ?? anto(11498, 533660, 14); }
        public static string Cgd() { return antn[11499] ?? anto(11499, 533674, 5); }
        public static string CgE() { return antn[11500] ?? anto(11500, 533679, 18); }
        public static string Cge() { return antn[11501] ?? anto(11501, 533697, 11); }
        public static string CgF() { return antn[11502] ?? anto(11502, 533708, 13); }
        public static string Cgf() { return antn[11503] ?? anto(11503, 533721, 12); }
        public static string CgG() { return antn[11504] ?? anto(11504, 533733, 16); }
        public static string Cgg() { return antn[11505] ?? anto(11505, 533749, 15); }
        public static string CgH() { return antn[11506] ?? anto(11506, 533764, 13); }
        public static string Cgh() { return antn[11507] ?? anto(11507, 533777, 10); }
        public static string CgI() { return antn[11508] ?? anto(11508, 533787, 10); }
        public static string Cgi() { return antn[11509] ?? anto(11509, 533797, 7); }
        public static string CgJ() { return antn[11510] ?? anto(11510, 533804, 11); }
        public static string Cgj() { return antn[11511] ?? anto(11511, 533815, 12); }
        public static string CgK() { return antn[11512] ?? anto(11512, 533827, 10); }
        public static string Cgk() { return antn[11513] ?? anto(11513, 533837, 11); }
        /// <summary>
        /// CgL passes 43, its neighbours between 10 and 21. Its step is 533848 + 43 = 533891,
        /// matching Cgl's second argument.
        /// </summary>
        public static string CgL() { return antn[11514] ?? anto(11514, 533848, 43); }
        public static string Cgl() { return antn[11515] ?? anto(11515, 533891, 21); }
        public static string CgM() { return antn[11516] ?? anto(11516, 533912, 17); }
        public static string Cgm() { return antn[11517] ?? anto(11517, 533929, 6); }
        public static string CgN() { return antn[11518] ?? anto(11518, 533935, 15); }
        /// <summary>
        /// Cgn passes the largest third argument in this part, 78. Its second argument 533950 is
        /// CgN's 533935 + 15, and 533950 + 78 = 534028 is the start CgO passes next.
        /// </summary>
        public static string Cgn() { return antn[11519] ?? anto(11519, 533950, 78); }
        public static string CgO() { return antn[11520] ?? anto(11520, 534028, 23); }
        public static string Cgo() { return antn[11521] ?? anto(11521, 534051, 32); }
        public static string CgP() { return antn[11522] ?? anto(11522, 534083, 29); }
        public static string Cgp() { return antn[11523] ?? anto(11523, 534112, 24); }
        public static string CgQ() { return antn[11524] ?? anto(11524, 534136, 12); }
        public static string Cgq() { return antn[11525] ?? anto(11525, 534148, 22); }
        public static string CgR() { return antn[11526] ?? anto(11526, 534170, 13); }
        public static string Cgr() { return antn[11527] ?? anto(11527, 534183, 14); }
        public static string CgS() { return antn[11528] ?? anto(11528, 534197, 12); }
        public static string Cgs() { return antn[11529] ?? anto(11529, 534209, 15); }
        public static string CgT() { return antn[11530] ?? anto(11530, 534224, 16); }
        public static string Cgt() { return antn[11531] ?? anto(11531, 534240, 16); }
        public static string CgU() { return antn[11532] ?? anto(11532, 534256, 16); }
        public static string Cgu() { return antn[11533] ?? anto(11533, 534272, 17); }
        public static string CgV() { return antn[11534] ?? anto(11534, 534289, 19); }
        public static string Cgv() { return antn[11535] ?? anto(11535, 534308, 17); }
        public static string CgW() { return antn[11536] ?? anto(11536, 534325, 23); }
        public static string Cgw() { return antn[11537] ?? anto(11537, 534348, 27); }
        public static string CgX() { return antn[11538] ?? anto(11538, 534375, 26); }
        public static string Cgx() { return antn[11539] ?? anto(11539, 534401, 21); }
        public static string CgY() { return antn[11540] ?? anto(11540, 534422, 18); }
        public static string Cgy() { return antn[11541] ?? anto(11541, 534440, 22); }
        public static string CgZ() { return antn[11542] ?? anto(11542, 534462, 17); }
        public static string Cgz() { return antn[11543] ?? anto(11543, 534479, 16); }
        /// <summary>
        /// CHA begins the CH prefix on slot 11544. Its start 534495 is 534479 + 16 from Cgz.
        /// </summary>
        public static string CHA() { return antn[11544] ?? anto(11544, 534495, 18); }
        public static string CHa() { return antn[11545] ?? anto(11545, 534513, 15); }
        public static string CHB() { return antn[11546] ?? anto(11546, 534528, 12); }
        public static string CHb() { return antn[11547] ?? anto(11547, 534540, 12); }
        public static string CHC() { return antn[11548] ?? anto(11548, 534552, 20); }
        public static string CHc() { return antn[11549] ?? anto(11549, 534572, 19); }
        public static string CHD() { return antn[11550] ?? anto(11550, 534591, 17); }
        public static string CHd() { return antn[11551] ?? anto(11551, 534608, 19); }
        public static string CHE() { return antn[11552] ?? anto(11552, 534627, 17); }
        public static string CHe() { return antn[11553] ?? anto(11553, 534644, 12); }
        /// <summary>
        /// CHF and CHf pass 46 and 40, large among their neighbours. The chain runs 534656 + 46 =
        /// 534702 for CHf, then 534702 + 40 = 534742 for CHG.
        /// </summary>
        public static string CHF() { return antn[11554] ?? anto(11554, 534656, 46); }
        public static string CHf() { return antn[11555] ?? anto(11555, 534702, 40); }
        public static string CHG() { return antn[11556] ?? anto(11556, 534742, 17); }
        public static string CHg() { return antn[11557] ?? anto(11557, 534759, 26); }
        public static string CHH() { return antn[11558] ?? anto(11558, 534785, 15); }
        public static string CHh() { return antn[11559] ?? anto(11559, 534800, 13); }
        public static string CHI() { return antn[11560] ?? anto(11560, 534813, 20); }
        public static string CHi() { return antn[11561] ?? anto(11561, 534833, 20); }
        public static string CHJ() { return antn[11562] ?? anto(11562, 534853, 16); }
        public static string CHj() { return antn[11563] ?? anto(11563, 534869, 23); }
        public static string CHK() { return antn[11564] ?? anto(11564, 534892, 17); }
        public static string CHk() { return antn[11565] ?? anto(11565, 534909, 14); }
        public static string CHL() { return antn[11566] ?? anto(11566, 534923, 27); }
        public static string CHl() { return antn[11567] ?? anto(11567, 534950, 10); }
        public static string CHM() { return antn[11568] ?? anto(11568, 534960, 10); }
        public static string CHm() { return antn[11569] ?? anto(11569, 534970, 12); }
        /// <summary>
        /// The last accessor covers slot 11570, so the run spans 11570 - 11226 + 1 = 345 accessors.
        /// Its pair ends at 534982 + 20 = 535002, and the whole chain spans 535002 - 527532 = 7470
        /// from the first second argument. A null entry here falls through to anto just as in every
        /// line above.
        /// </summary>
        public static string CHN() { return antn[11570] ?? anto(11570, 534982, 20); }
    }
}
