/*
 * Returns strings by fixed slot through 352 static accessors, bound one-to-one to the consecutive
 * indexes 4631 through 4982. Each accessor reads its own slot in antn first. Only when that slot
 * holds null does it call anto with the same index, a start and a length, and it returns whatever
 * anto gives back. The starts are chained: each one equals the previous call's start plus its
 * length. As a result, the (start, length) pairs cover one unbroken run from 171493 to 191065,
 * with no gaps and no overlaps. No accessor keeps state of its own, so everything shared sits in
 * antn.
 */
namespace beltetra{
 internal partial class iid{
      /// <summary>
      /// Reads slot 4631 a single time. A non-null value is returned unchanged, and anto is not
      /// called at all on that path. On null, the result is whatever anto(4631, 171493, 34)
      /// returns. If that is null as well, the caller receives null, because the ?? operator offers
      /// no further fallback.
      /// </summary>
      public static string asb() {
            // Nothing in these accessors takes a lock. Two threads that both find slot 4631 null
            // can therefore each call anto, and whether a later call skips anto depends only on
            // what antn holds at that moment. antn must accept every index from 4631 to 4982, or
            // the read throws before anto is ever reached.
            return antn[4631] ?? anto(4631, 171493, 34);
      }
      /// <summary>
      /// The start 171527 is asb's start 171493 plus asb's length 34. Every start in this class
      /// follows that rule. Changing one length therefore means shifting every later start by the
      /// same amount, or the spans stop meeting end to end.
      /// </summary>
      public static string asC() {
            return antn[4632] ?? anto(4632, 171527, 36);
      }
      /// <summary>
      /// The first argument to anto repeats the antn index read on the same line. asc is the third
      /// accessor, so both numbers are 4631 + 2 = 4633. When copying or editing a line, keep the
      /// two numbers equal so the slot that is read and the index handed to anto agree.
      /// </summary>
      public static string asc() {
            return antn[4633] ?? anto(4633, 171563, 33);
      }
      /// <summary>
      /// The start comes from the previous span: 171563 + 33 = 171596. Adding this span's length of
      /// 79 lands on 171675, exactly the start that asd passes.
      /// </summary>
      public static string asD() {
            return antn[4634] ?? anto(4634, 171596, 79);
      }
      public static string asd() {
            return antn[4635] ?? anto(4635, 171675, 61);
      }
      /// <summary>
      /// asE covers 171736 up to 171811 (171736 + 75), and 171811 is the start ase passes next.
      /// </summary>
      public static string asE() {
            return antn[4636] ?? anto(4636, 171736, 75);
      }
      public static string ase() {
            return antn[4637] ?? anto(4637, 171811, 59);
      }
      public static string asF() {
            return antn[4638] ?? anto(4638, 171870, 57);
      }
      public static string asf() {
            // The start is 171870 + 57 = 171927, and this span's 88 units reach 172015, where asG
            // starts. Lengths vary from span to span; only the chaining between them is fixed.
            return antn[4639] ?? anto(4639, 171927, 88);
      }
      public static string asG() {
            return antn[4640] ?? anto(4640, 172015, 61);
      }
      public static string asg() {
            return antn[4641] ?? anto(4641, 172076, 72);
      }
      public static string asH() {
            return antn[4642] ?? anto(4642, 172148, 77);
      }
      public static string ash() {
            return antn[4643] ?? anto(4643, 172225, 59);
      }
      public static string asI() {
            return antn[4644] ?? anto(4644, 172284, 62);
      }
      public static string asi() {
            return antn[4645] ?? anto(4645, 172346, 95);
      }
      public static string asJ() {
            return antn[4646] ?? anto(4646, 172441, 49);
      }
      /// <summary>
      /// asj's 26 units end at 172516. That is where three 24-unit spans begin, for asK, ask and
      /// asL, starting at 172516, 172540 and 172564.
      /// </summary>
      public static string asj() {
            return antn[4647] ?? anto(4647, 172490, 26);
      }
      public static string asK() {
            return antn[4648] ?? anto(4648, 172516, 24);
      }
      public static string ask() {
            return antn[4649] ?? anto(4649, 172540, 24);
      }
      public static string asL() {
            return antn[4650] ?? anto(4650, 172564, 24);
      }
      /// <summary>
      /// asL ends at 172588, and asl then takes 27 units. asM therefore starts at 172615 rather
      /// than at another step of 24 from 172516.
      /// </summary>
      public static string asl() {
            return antn[4651] ?? anto(4651, 172588, 27);
      }
      public static string asM() {
            return antn[4652] ?? anto(4652, 172615, 24);
      }
      public static string asm() {
            return antn[4653] ?? anto(4653, 172639, 54);
      }
      /// <summary>
      /// asN has one of the shortest spans: 11 units from 172693 (172639 + 54) to 172704.
      /// </summary>
      public static string asN() {
            return antn[4654] ?? anto(4654, 172693, 11);
      }
      /// <summary>
      /// asn's length of 10 is the smallest in this class. Its span ends at 172714, the start asO
      /// passes.
      /// </summary>
      public static string asn() {
            return antn[4655] ?? anto(4655, 172704, 10);
      }
      public static string asO() {
            return antn[4656] ?? anto(4656, 172714, 61);
      }
      public static string aso() {
            return antn[4657] ?? anto(4657, 172775, 46);
      }
      public static string asP() {
            return antn[4658] ?? anto(4658, 172821, 57);
      }
      public static string asp() {
            return antn[4659] ?? anto(4659, 172878, 40);
      }
      public static string asQ() {
            return antn[4660] ?? anto(4660, 172918, 85);
      }
      public static string asq() {
            return antn[4661] ?? anto(4661, 173003, 47);
      }
      public static string asR() {
            return antn[4662] ?? anto(4662, 173050, 55);
      }
      public static string asr() {
            return antn[4663] ?? anto(4663, 173105, 46);
      }
      /// <summary>
      /// Another short span, 17 units long, running from 173151 to 173168, the start that ass uses.
      /// </summary>
      public static string asS() {
            return antn[4664] ?? anto(4664, 173151, 17);
      }
      public static string ass() {
            return antn[4665] ?? anto(4665, 173168, 24);
      }
      public static string asT() {
            return antn[4666] ?? anto(4666, 173192, 42);
      }
      public static string ast() {
            return antn[4667] ?? anto(4667, 173234, 49);
      }
      public static string asU() {
            return antn[4668] ?? anto(4668, 173283, 43);
      }
      public static string asu() {
            return antn[4669] ?? anto(4669, 173326, 21);
      }
      public static string asV() {
            return antn[4670] ?? anto(4670, 173347, 27);
      }
      public static string asv() {
            return antn[4671] ?? anto(4671, 173374, 20);
      }
      public static string asW() {
            return antn[4672] ?? anto(4672, 173394, 27);
      }
      public static string asw() {
            return antn[4673] ?? anto(4673, 173421, 57);
      }
      public static string asX() {
            return antn[4674] ?? anto(4674, 173478, 75);
      }
      public static string asx() {
            return antn[4675] ?? anto(4675, 173553, 13);
      }
      public static string asY() {
            return antn[4676] ?? anto(4676, 173566, 30);
      }
      public static string asy() {
            return antn[4677] ?? anto(4677, 173596, 90);
      }
      public static string asZ() {
            return antn[4678] ?? anto(4678, 173686, 95);
      }
      /// <summary>
      /// asz, at index 4679, takes 97 units from 173781 to 173878. The same chaining carries
      /// straight on into aTA.
      /// </summary>
      public static string asz() {
            return antn[4679] ?? anto(4679, 173781, 97);
      }
      /// <summary>
      /// Index 4680 is 4679 + 1, and the start 173878 is 173781 + 97, both following directly from
      /// asz. Neither the index count nor the running start resets between groups of accessors.
      /// </summary>
      public static string aTA() {
            return antn[4680] ?? anto(4680, 173878, 58);
      }
      public static string aTa() {
            return antn[4681] ?? anto(4681, 173936, 58);
      }
      public static string aTB() {
            return antn[4682] ?? anto(4682, 173994, 59);
      }
      public static string aTb() {
            return antn[4683] ?? anto(4683, 174053, 52);
      }
      public static string aTC() {
            return antn[4684] ?? anto(4684, 174105, 55);
      }
      public static string aTc() {
            return antn[4685] ?? anto(4685, 174160, 60);
      }
      public static string aTD() {
            return antn[4686] ?? anto(4686, 174220, 47);
      }
      public static string aTd() {
            return antn[4687] ?? anto(4687, 174267, 36);
      }
      public static string aTE() {
            return antn[4688] ?? anto(4688, 174303, 34);
      }
      public static string aTe() {
            return antn[4689] ?? anto(4689, 174337, 42);
      }
      public static string aTF() {
            return antn[4690] ?? anto(4690, 174379, 37);
      }
      public static string aTf() {
            return antn[4691] ?? anto(4691, 174416, 43);
      }
      public static string aTG() {
            return antn[4692] ?? anto(4692, 174459, 46);
      }
      public static string aTg() {
            return antn[4693] ?? anto(4693, 174505, 45);
      }
      public static string aTH() {
            return antn[4694] ?? anto(4694, 174550, 43);
      }
      public static string aTh() {
            return antn[4695] ?? anto(4695, 174593, 47);
      }
      public static string aTI() {
            return antn[4696] ?? anto(4696, 174640, 39);
      }
      public static string aTi() {
            return antn[4697] ?? anto(4697, 174679, 65);
      }
      public static string aTJ() {
            return antn[4698] ?? anto(4698, 174744, 59);
      }
      public static string aTj() {
            return antn[4699] ?? anto(4699, 174803, 57);
      }
      public static string aTK() {
            return antn[4700] ?? anto(4700, 174860, 56);
      }
      public static string aTk() {
            return antn[4701] ?? anto(4701, 174916, 55);
      }
      public static string aTL() {
            return antn[4702] ?? anto(4702, 174971, 45);
      }
      public static string aTl() {
            return antn[4703] ?? anto(4703, 175016, 46);
      }
      public static string aTM() {
            return antn[4704] ?? anto(4704, 175062, 47);
      }
      /// <summary>
      /// Three 43-unit spans follow one another here, starting at 175109, 175152 and 175195. Each
      /// start lies 43 past the one before, and the run ends at 175238, the start aTO passes.
      /// </summary>
      public static string aTm() {
            return antn[4705] ?? anto(4705, 175109, 43);
      }
      public static string aTN() {
            return antn[4706] ?? anto(4706, 175152, 43);
      }
      public static string aTn() {
            return antn[4707] ?? anto(4707, 175195, 43);
      }
      public static string aTO() {
            return antn[4708] ?? anto(4708, 175238, 42);
      }
      public static string aTo() {
            return antn[4709] ?? anto(4709, 175280, 43);
      }
      public static string aTP() {
            return antn[4710] ?? anto(4710, 175323, 58);
      }
      public static string aTp() {
            return antn[4711] ?? anto(4711, 175381, 68);
      }
      public static string aTQ() {
            return antn[4712] ?? anto(4712, 175449, 67);
      }
      public static string aTq() {
            return antn[4713] ?? anto(4713, 175516, 40);
      }
      public static string aTR() {
            return antn[4714] ?? anto(4714, 175556, 57);
      }
      public static string aTr() {
            return antn[4715] ?? anto(4715, 175613, 41);
      }
      public static string aTS() {
            return antn[4716] ?? anto(4716, 175654, 43);
      }
      public static string aTs() {
            return antn[4717] ?? anto(4717, 175697, 39);
      }
      public static string aTT() {
            return antn[4718] ?? anto(4718, 175736, 50);
      }
      public static string aTt() {
            return antn[4719] ?? anto(4719, 175786, 38);
      }
      public static string aTU() {
            return antn[4720] ?? anto(4720, 175824, 47);
      }
      public static string aTu() {
            return antn[4721] ?? anto(4721, 175871, 44);
      }
      public static string aTV() {
            return antn[4722] ?? anto(4722, 175915, 51);
      }
      public static string aTv() {
            return antn[4723] ?? anto(4723, 175966, 44);
      }
      public static string aTW() {
            return antn[4724] ?? anto(4724, 176010, 52);
      }
      public static string aTw() {
            return antn[4725] ?? anto(4725, 176062, 44);
      }
      /// <summary>
      /// aTX takes 120 units, from 176106 to 176226, one of the longer spans. A long span changes
      /// only the numbers handed to anto; the lookup itself is the same as in every other accessor.
      /// </summary>
      public static string aTX() {
            return antn[4726] ?? anto(4726, 176106, 120);
      }
      public static string aTx() {
            return antn[4727] ?? anto(4727, 176226, 98);
      }
      public static string aTY() {
            return antn[4728] ?? anto(4728, 176324, 104);
      }
      public static string aTy() {
            return antn[4729] ?? anto(4729, 176428, 111);
      }
      /// <summary>
      /// The length drops back to 33 here: 176539 + 33 = 176572, which is the start aTz passes.
      /// </summary>
      public static string aTZ() {
            return antn[4730] ?? anto(4730, 176539, 33);
      }
      public static string aTz() {
            return antn[4731] ?? anto(4731, 176572, 31);
      }
      /// <summary>
      /// atA, at index 4732, starts at 176603, which is aTz's start 176572 plus aTz's length 31.
      /// </summary>
      public static string atA() {
            return antn[4732] ?? anto(4732, 176603, 55);
      }
      public static string ata() {
            return antn[4733] ?? anto(4733, 176658, 37);
      }
      public static string atB() {
            return antn[4734] ?? anto(4734, 176695, 46);
      }
      public static string atb() {
            return antn[4735] ?? anto(4735, 176741, 37);
      }
      public static string atC() {
            return antn[4736] ?? anto(4736, 176778, 59);
      }
      public static string atc() {
            return antn[4737] ?? anto(4737, 176837, 45);
      }
      public static string atD() {
            return antn[4738] ?? anto(4738, 176882, 49);
      }
      public static string atd() {
            return antn[4739] ?? anto(4739, 176931, 33);
      }
      public static string atE() {
            return antn[4740] ?? anto(4740, 176964, 44);
      }
      public static string ate() {
            return antn[4741] ?? anto(4741, 177008, 56);
      }
      public static string atF() {
            return antn[4742] ?? anto(4742, 177064, 29);
      }
      public static string atf() {
            return antn[4743] ?? anto(4743, 177093, 33);
      }
      public static string atG() {
            return antn[4744] ?? anto(4744, 177126, 34);
      }
      public static string atg() {
            return antn[4745] ?? anto(4745, 177160, 75);
      }
      public static string atH() {
            return antn[4746] ?? anto(4746, 177235, 87);
      }
      /// <summary>
      /// ath and atI take 104 and 109 units. They run from 177322 to 177426 and from 177426 to
      /// 177535.
      /// </summary>
      public static string ath() {
            return antn[4747] ?? anto(4747, 177322, 104);
      }
      public static string atI() {
            return antn[4748] ?? anto(4748, 177426, 109);
      }
      /// <summary>
      /// ati is short, only 17 units, from 177535 to 177552.
      /// </summary>
      public static string ati() {
            return antn[4749] ?? anto(4749, 177535, 17);
      }
      public static string atJ() {
            return antn[4750] ?? anto(4750, 177552, 30);
      }
      public static string atj() {
            return antn[4751] ?? anto(4751, 177582, 18);
      }
      public static string atK() {
            return antn[4752] ?? anto(4752, 177600, 79);
      }
      public static string atk() {
            return antn[4753] ?? anto(4753, 177679, 66);
      }
      public static string atL() {
            return antn[4754] ?? anto(4754, 177745, 64);
      }
      public static string atl() {
            return antn[4755] ?? anto(4755, 177809, 22);
      }
      public static string atM() {
            return antn[4756] ?? anto(4756, 177831, 21);
      }
      public static string atm() {
            return antn[4757] ?? anto(4757, 177852, 25);
      }
      public static string atN() {
            return antn[4758] ?? anto(4758, 177877, 32);
      }
      public static string atn() {
            return antn[4759] ?? anto(4759, 177909, 29);
      }
      public static string atO() {
            return antn[4760] ?? anto(4760, 177938, 23);
      }
      public static string ato() {
            return antn[4761] ?? anto(4761, 177961, 30);
      }
      public static string atP() {
            return antn[4762] ?? anto(4762, 177991, 24);
      }
      public static string atp() {
            return antn[4763] ?? anto(4763, 178015, 26);
      }
      public static string atQ() {
            return antn[4764] ?? anto(4764, 178041, 32);
      }
      public static string atq() {
            return antn[4765] ?? anto(4765, 178073, 33);
      }
      public static string atR() {
            return antn[4766] ?? anto(4766, 178106, 51);
      }
      public static string atr() {
            return antn[4767] ?? anto(4767, 178157, 45);
      }
      public static string atS() {
            return antn[4768] ?? anto(4768, 178202, 51);
      }
      public static string ats() {
            return antn[4769] ?? anto(4769, 178253, 17);
      }
      public static string atT() {
            return antn[4770] ?? anto(4770, 178270, 13);
      }
      public static string att() {
            return antn[4771] ?? anto(4771, 178283, 22);
      }
      public static string atU() {
            return antn[4772] ?? anto(4772, 178305, 27);
      }
      public static string atu() {
            return antn[4773] ?? anto(4773, 178332, 22);
      }
      public static string atV() {
            return antn[4774] ?? anto(4774, 178354, 21);
      }
      /// <summary>
      /// atv's 12 units run from 178375 to 178387, which is where the long atW span begins.
      /// </summary>
      public static string atv() {
            return antn[4775] ?? anto(4775, 178375, 12);
      }
      /// <summary>
      /// atW covers 152 units, from 178387 to 178539, and atw then adds 130 units, reaching 178669.
      /// These are among the largest lengths in this class.
      /// </summary>
      public static string atW() {
            return antn[4776] ?? anto(4776, 178387, 152);
      }
      public static string atw() {
            return antn[4777] ?? anto(4777, 178539, 130);
      }
      public static string atX() {
            return antn[4778] ?? anto(4778, 178669, 74);
      }
      public static string atx() {
            return antn[4779] ?? anto(4779, 178743, 101);
      }
      public static string atY() {
            return antn[4780] ?? anto(4780, 178844, 63);
      }
      public static string aty() {
            return antn[4781] ?? anto(4781, 178907, 93);
      }
      public static string atZ() {
            return antn[4782] ?? anto(4782, 179000, 82);
      }
      public static string atz() {
            return antn[4783] ?? anto(4783, 179082, 114);
      }
      /// <summary>
      /// aUA, at index 4784, starts at 179196, which is atz's start 179082 plus atz's length 114.
      /// </summary>
      public static string aUA() {
            return antn[4784] ?? anto(4784, 179196, 105);
      }
      public static string aUa() {
            return antn[4785] ?? anto(4785, 179301, 35);
      }
      public static string aUB() {
            return antn[4786] ?? anto(4786, 179336, 44);
      }
      public static string aUb() {
            return antn[4787] ?? anto(4787, 179380, 46);
      }
      public static string aUC() {
            return antn[4788] ?? anto(4788, 179426, 37);
      }
      public static string aUc() {
            return antn[4789] ?? anto(4789, 179463, 37);
      }
      public static string aUD() {
            return antn[4790] ?? anto(4790, 179500, 69);
      }
      public static string aUd() {
            return antn[4791] ?? anto(4791, 179569, 95);
      }
      public static string aUE() {
            return antn[4792] ?? anto(4792, 179664, 79);
      }
      /// <summary>
      /// A cluster of spans of 100 units or more starts here. aUe, aUF, aUf and aUG take 104, 100,
      /// 106 and 101 units, running from 179743 up to 180154.
      /// </summary>
      public static string aUe() {
            return antn[4793] ?? anto(4793, 179743, 104);
      }
      public static string aUF() {
            return antn[4794] ?? anto(4794, 179847, 100);
      }
      public static string aUf() {
            return antn[4795] ?? anto(4795, 179947, 106);
      }
      public static string aUG() {
            return antn[4796] ?? anto(4796, 180053, 101);
      }
      public static string aUg() {
            return antn[4797] ?? anto(4797, 180154, 82);
      }
      public static string aUH() {
            return antn[4798] ?? anto(4798, 180236, 96);
      }
      public static string aUh() {
            return antn[4799] ?? anto(4799, 180332, 43);
      }
      public static string aUI() {
            return antn[4800] ?? anto(4800, 180375, 36);
      }
      public static string aUi() {
            return antn[4801] ?? anto(4801, 180411, 46);
      }
      public static string aUJ() {
            return antn[4802] ?? anto(4802, 180457, 39);
      }
      public static string aUj() {
            return antn[4803] ?? anto(4803, 180496, 40);
      }
      /// <summary>
      /// aUK takes 27 units, from 180536 to 180563, where aUk's span begins.
      /// </summary>
      public static string aUK() {
            return antn[4804] ?? anto(4804, 180536, 27);
      }
      public static string aUk() {
            return antn[4805] ?? anto(4805, 180563, 68);
      }
      public static string aUL() {
            return antn[4806] ?? anto(4806, 180631, 37);
      }
      public static string aUl() {
            return antn[4807] ?? anto(4807, 180668, 45);
      }
      public static string aUM() {
            return antn[4808] ?? anto(4808, 180713, 65);
      }
      public static string aUm() {
            return antn[4809] ?? anto(4809, 180778, 50);
      }
      public static string aUN() {
            return antn[4810] ?? anto(4810, 180828, 52);
      }
      public static string aUn() {
            return antn[4811] ?? anto(4811, 180880, 104);
      }
      public static string aUO() {
            return antn[4812] ?? anto(4812, 180984, 98);
      }
      public static string aUo() {
            return antn[4813] ?? anto(4813, 181082, 85);
      }
      public static string aUP() {
            return antn[4814] ?? anto(4814, 181167, 74);
      }
      public static string aUp() {
            return antn[4815] ?? anto(4815, 181241, 43);
      }
      public static string aUQ() {
            return antn[4816] ?? anto(4816, 181284, 39);
      }
      public static string aUq() {
            return antn[4817] ?? anto(4817, 181323, 34);
      }
      public static string aUR() {
            return antn[4818] ?? anto(4818, 181357, 40);
      }
      public static string aUr() {
            return antn[4819] ?? anto(4819, 181397, 29);
      }
      public static string aUS() {
            return antn[4820] ?? anto(4820, 181426, 40);
      }
      public static string aUs() {
            return antn[4821] ?? anto(4821, 181466, 74);
      }
      public static string aUT() {
            return antn[4822] ?? anto(4822, 181540, 83);
      }
      public static string aUt() {
            return antn[4823] ?? anto(4823, 181623, 77);
      }
      public static string aUU() {
            return antn[4824] ?? anto(4824, 181700, 86);
      }
      public static string aUu() {
            return antn[4825] ?? anto(4825, 181786, 67);
      }
      /// <summary>
      /// aUV takes 115 units, from 181853 to 181968, the start aUv passes.
      /// </summary>
      public static string aUV() {
            return antn[4826] ?? anto(4826, 181853, 115);
      }
      public static string aUv() {
            return antn[4827] ?? anto(4827, 181968, 99);
      }
      public static string aUW() {
            return antn[4828] ?? anto(4828, 182067, 77);
      }
      public static string aUw() {
            return antn[4829] ?? anto(4829, 182144, 40);
      }
      public static string aUX() {
            return antn[4830] ?? anto(4830, 182184, 27);
      }
      public static string aUx() {
            return antn[4831] ?? anto(4831, 182211, 41);
      }
      public static string aUY() {
            return antn[4832] ?? anto(4832, 182252, 24);
      }
      public static string aUy() {
            return antn[4833] ?? anto(4833, 182276, 23);
      }
      public static string aUZ() {
            return antn[4834] ?? anto(4834, 182299, 65);
      }
      public static string aUz() {
            return antn[4835] ?? anto(4835, 182364, 68);
      }
      /// <summary>
      /// auA, at index 4836, starts at 182432, which is aUz's start 182364 plus aUz's length 68.
      /// </summary>
      public static string auA() {
            return antn[4836] ?? anto(4836, 182432, 71);
      }
      public static string aua() {
            return antn[4837] ?? anto(4837, 182503, 59);
      }
      public static string auB() {
            return antn[4838] ?? anto(4838, 182562, 64);
      }
      public static string aub() {
            return antn[4839] ?? anto(4839, 182626, 52);
      }
      public static string auC() {
            return antn[4840] ?? anto(4840, 182678, 66);
      }
      public static string auc() {
            return antn[4841] ?? anto(4841, 182744, 51);
      }
      public static string auD() {
            return antn[4842] ?? anto(4842, 182795, 51);
      }
      public static string aud() {
            return antn[4843] ?? anto(4843, 182846, 56);
      }
      public static string auE() {
            return antn[4844] ?? anto(4844, 182902, 47);
      }
      /// <summary>
      /// aue takes 110 units, from 182949 to 183059. auF follows with 115 units, ending at 183174.
      /// </summary>
      public static string aue() {
            return antn[4845] ?? anto(4845, 182949, 110);
      }
      public static string auF() {
            return antn[4846] ?? anto(4846, 183059, 115);
      }
      public static string auf() {
            return antn[4847] ?? anto(4847, 183174, 41);
      }
      public static string auG() {
            return antn[4848] ?? anto(4848, 183215, 45);
      }
      public static string aug() {
            return antn[4849] ?? anto(4849, 183260, 70);
      }
      public static string auH() {
            return antn[4850] ?? anto(4850, 183330, 88);
      }
      public static string auh() {
            return antn[4851] ?? anto(4851, 183418, 52);
      }
      public static string auI() {
            return antn[4852] ?? anto(4852, 183470, 53);
      }
      public static string aui() {
            return antn[4853] ?? anto(4853, 183523, 56);
      }
      public static string auJ() {
            return antn[4854] ?? anto(4854, 183579, 63);
      }
      public static string auj() {
            return antn[4855] ?? anto(4855, 183642, 42);
      }
      public static string auK() {
            return antn[4856] ?? anto(4856, 183684, 39);
      }
      public static string auk() {
            return antn[4857] ?? anto(4857, 183723, 41);
      }
      public static string auL() {
            return antn[4858] ?? anto(4858, 183764, 40);
      }
      public static string aul() {
            return antn[4859] ?? anto(4859, 183804, 54);
      }
      public static string auM() {
            return antn[4860] ?? anto(4860, 183858, 61);
      }
      public static string aum() {
            return antn[4861] ?? anto(4861, 183919, 51);
      }
      public static string auN() {
            return antn[4862] ?? anto(4862, 183970, 103);
      }
      /// <summary>
      /// aun and auO take 116 units each: 184073 to 184189, then 184189 to 184305.
      /// </summary>
      public static string aun() {
            return antn[4863] ?? anto(4863, 184073, 116);
      }
      public static string auO() {
            return antn[4864] ?? anto(4864, 184189, 116);
      }
      public static string auo() {
            return antn[4865] ?? anto(4865, 184305, 47);
      }
      public static string auP() {
            return antn[4866] ?? anto(4866, 184352, 46);
      }
      public static string aup() {
            return antn[4867] ?? anto(4867, 184398, 58);
      }
      public static string auQ() {
            return antn[4868] ?? anto(4868, 184456, 35);
      }
      /// <summary>
      /// auq, auR and aur each take 33 units, starting at 184491, 184524 and 184557. Together they
      /// end at 184590, the start auS passes.
      /// </summary>
      public static string auq() {
            return antn[4869] ?? anto(4869, 184491, 33);
      }
      public static string auR() {
            return antn[4870] ?? anto(4870, 184524, 33);
      }
      public static string aur() {
            return antn[4871] ?? anto(4871, 184557, 33);
      }
      public static string auS() {
            return antn[4872] ?? anto(4872, 184590, 83);
      }
      public static string aus() {
            return antn[4873] ?? anto(4873, 184673, 64);
      }
      public static string auT() {
            return antn[4874] ?? anto(4874, 184737, 100);
      }
      public static string aut() {
            return antn[4875] ?? anto(4875, 184837, 87);
      }
      public static string auU() {
            return antn[4876] ?? anto(4876, 184924, 87);
      }
      public static string auu() {
            return antn[4877] ?? anto(4877, 185011, 47);
      }
      public static string auV() {
            return antn[4878] ?? anto(4878, 185058, 42);
      }
      public static string auv() {
            return antn[4879] ?? anto(4879, 185100, 38);
      }
      public static string auW() {
            return antn[4880] ?? anto(4880, 185138, 76);
      }
      public static string auw() {
            return antn[4881] ?? anto(4881, 185214, 75);
      }
      public static string auX() {
            return antn[4882] ?? anto(4882, 185289, 84);
      }
      public static string aux() {
            return antn[4883] ?? anto(4883, 185373, 51);
      }
      public static string auY() {
            return antn[4884] ?? anto(4884, 185424, 62);
      }
      public static string auy() {
            return antn[4885] ?? anto(4885, 185486, 53);
      }
      public static string auZ() {
            return antn[4886] ?? anto(4886, 185539, 47);
      }
      public static string auz() {
            return antn[4887] ?? anto(4887, 185586, 61);
      }
      /// <summary>
      /// aVA, at index 4888, starts at 185647, which is auz's start 185586 plus auz's length 61.
      /// </summary>
      public static string aVA() {
            return antn[4888] ?? anto(4888, 185647, 57);
      }
      public static string aVa() {
            return antn[4889] ?? anto(4889, 185704, 104);
      }
      public static string aVB() {
            return antn[4890] ?? anto(4890, 185808, 42);
      }
      public static string aVb() {
            return antn[4891] ?? anto(4891, 185850, 83);
      }
      public static string aVC() {
            return antn[4892] ?? anto(4892, 185933, 48);
      }
      public static string aVc() {
            return antn[4893] ?? anto(4893, 185981, 49);
      }
      public static string aVD() {
            return antn[4894] ?? anto(4894, 186030, 46);
      }
      public static string aVd() {
            return antn[4895] ?? anto(4895, 186076, 67);
      }
      public static string aVE() {
            return antn[4896] ?? anto(4896, 186143, 69);
      }
      public static string aVe() {
            return antn[4897] ?? anto(4897, 186212, 92);
      }
      public static string aVF() {
            return antn[4898] ?? anto(4898, 186304, 33);
      }
      public static string aVf() {
            return antn[4899] ?? anto(4899, 186337, 99);
      }
      /// <summary>
      /// A run of short spans, mostly 30 to 42 units, stretches from aVG's start at 186436 to aVM's
      /// end at 186872 (186841 + 31).
      /// </summary>
      public static string aVG() {
            return antn[4900] ?? anto(4900, 186436, 31);
      }
      public static string aVg() {
            return antn[4901] ?? anto(4901, 186467, 32);
      }
      public static string aVH() {
            return antn[4902] ?? anto(4902, 186499, 32);
      }
      public static string aVh() {
            return antn[4903] ?? anto(4903, 186531, 30);
      }
      public static string aVI() {
            return antn[4904] ?? anto(4904, 186561, 30);
      }
      public static string aVi() {
            return antn[4905] ?? anto(4905, 186591, 38);
      }
      public static string aVJ() {
            return antn[4906] ?? anto(4906, 186629, 31);
      }
      public static string aVj() {
            return antn[4907] ?? anto(4907, 186660, 42);
      }
      public static string aVK() {
            return antn[4908] ?? anto(4908, 186702, 31);
      }
      public static string aVk() {
            return antn[4909] ?? anto(4909, 186733, 41);
      }
      public static string aVL() {
            return antn[4910] ?? anto(4910, 186774, 32);
      }
      public static string aVl() {
            return antn[4911] ?? anto(4911, 186806, 35);
      }
      public static string aVM() {
            return antn[4912] ?? anto(4912, 186841, 31);
      }
      public static string aVm() {
            return antn[4913] ?? anto(4913, 186872, 110);
      }
      public static string aVN() {
            return antn[4914] ?? anto(4914, 186982, 111);
      }
      public static string aVn() {
            return antn[4915] ?? anto(4915, 187093, 100);
      }
      public static string aVO() {
            return antn[4916] ?? anto(4916, 187193, 85);
      }
      /// <summary>
      /// aVo's 161 units are the longest span in this class, running from 187278 to 187439.
      /// </summary>
      public static string aVo() {
            return antn[4917] ?? anto(4917, 187278, 161);
      }
      public static string aVP() {
            return antn[4918] ?? anto(4918, 187439, 103);
      }
      public static string aVp() {
            return antn[4919] ?? anto(4919, 187542, 104);
      }
      public static string aVQ() {
            return antn[4920] ?? anto(4920, 187646, 76);
      }
      public static string aVq() {
            return antn[4921] ?? anto(4921, 187722, 76);
      }
      public static string aVR() {
            return antn[4922] ?? anto(4922, 187798, 59);
      }
      public static string aVr() {
            return antn[4923] ?? anto(4923, 187857, 31);
      }
      public static string aVS() {
            return antn[4924] ?? anto(4924, 187888, 69);
      }
      public static string aVs() {
            return antn[4925] ?? anto(4925, 187957, 94);
      }
      public static string aVT() {
            return antn[4926] ?? anto(4926, 188051, 32);
      }
      public static string aVt() {
            return antn[4927] ?? anto(4927, 188083, 25);
      }
      public static string aVU() {
            return antn[4928] ?? anto(4928, 188108, 32);
      }
      public static string aVu() {
            return antn[4929] ?? anto(4929, 188140, 33);
      }
      public static string aVV() {
            return antn[4930] ?? anto(4930, 188173, 30);
      }
      public static string aVv() {
            return antn[4931] ?? anto(4931, 188203, 30);
      }
      public static string aVW() {
            return antn[4932] ?? anto(4932, 188233, 31);
      }
      public static string aVw() {
            return antn[4933] ?? anto(4933, 188264, 23);
      }
      public static string aVX() {
            return antn[4934] ?? anto(4934, 188287, 98);
      }
      public static string aVx() {
            return antn[4935] ?? anto(4935, 188385, 50);
      }
      public static string aVY() {
            return antn[4936] ?? anto(4936, 188435, 44);
      }
      public static string aVy() {
            return antn[4937] ?? anto(4937, 188479, 51);
      }
      public static string aVZ() {
            return antn[4938] ?? anto(4938, 188530, 44);
      }
      public static string aVz() {
            return antn[4939] ?? anto(4939, 188574, 57);
      }
      /// <summary>
      /// avA, at index 4940, starts at 188631, which is aVz's start 188574 plus aVz's length 57.
      /// </summary>
      public static string avA() {
            return antn[4940] ?? anto(4940, 188631, 53);
      }
      public static string ava() {
            return antn[4941] ?? anto(4941, 188684, 46);
      }
      public static string avB() {
            return antn[4942] ?? anto(4942, 188730, 50);
      }
      public static string avb() {
            return antn[4943] ?? anto(4943, 188780, 44);
      }
      public static string avC() {
            return antn[4944] ?? anto(4944, 188824, 45);
      }
      public static string avc() {
            return antn[4945] ?? anto(4945, 188869, 57);
      }
      public static string avD() {
            return antn[4946] ?? anto(4946, 188926, 38);
      }
      public static string avd() {
            return antn[4947] ?? anto(4947, 188964, 74);
      }
      public static string avE() {
            return antn[4948] ?? anto(4948, 189038, 38);
      }
      public static string ave() {
            return antn[4949] ?? anto(4949, 189076, 53);
      }
      public static string avF() {
            return antn[4950] ?? anto(4950, 189129, 68);
      }
      public static string avf() {
            return antn[4951] ?? anto(4951, 189197, 70);
      }
      public static string avG() {
            return antn[4952] ?? anto(4952, 189267, 66);
      }
      public static string avg() {
            return antn[4953] ?? anto(4953, 189333, 58);
      }
      public static string avH() {
            return antn[4954] ?? anto(4954, 189391, 63);
      }
      /// <summary>
      /// avh takes 119 units, from 189454 to 189573. avI and avi then take 80 units each, ending at
      /// 189733.
      /// </summary>
      public static string avh() {
            return antn[4955] ?? anto(4955, 189454, 119);
      }
      public static string avI() {
            return antn[4956] ?? anto(4956, 189573, 80);
      }
      public static string avi() {
            return antn[4957] ?? anto(4957, 189653, 80);
      }
      public static string avJ() {
            return antn[4958] ?? anto(4958, 189733, 42);
      }
      public static string avj() {
            return antn[4959] ?? anto(4959, 189775, 37);
      }
      public static string avK() {
            return antn[4960] ?? anto(4960, 189812, 59);
      }
      public static string avk() {
            return antn[4961] ?? anto(4961, 189871, 46);
      }
      public static string avL() {
            return antn[4962] ?? anto(4962, 189917, 84);
      }
      public static string avl() {
            return antn[4963] ?? anto(4963, 190001, 86);
      }
      public static string avM() {
            return antn[4964] ?? anto(4964, 190087, 43);
      }
      public static string avm() {
            return antn[4965] ?? anto(4965, 190130, 39);
      }
      public static string avN() {
            return antn[4966] ?? anto(4966, 190169, 43);
      }
      public static string avn() {
            return antn[4967] ?? anto(4967, 190212, 36);
      }
      public static string avO() {
            return antn[4968] ?? anto(4968, 190248, 63);
      }
      public static string avo() {
            return antn[4969] ?? anto(4969, 190311, 80);
      }
      public static string avP() {
            return antn[4970] ?? anto(4970, 190391, 48);
      }
      public static string avp() {
            return antn[4971] ?? anto(4971, 190439, 45);
      }
      public static string avQ() {
            return antn[4972] ?? anto(4972, 190484, 46);
      }
      public static string avq() {
            return antn[4973] ?? anto(4973, 190530, 49);
      }
      public static string avR() {
            return antn[4974] ?? anto(4974, 190579, 33);
      }
      public static string avr() {
            return antn[4975] ?? anto(4975, 190612, 40);
      }
      public static string avS() {
            return antn[4976] ?? anto(4976, 190652, 34);
      }
      public static string avs() {
            return antn[4977] ?? anto(4977, 190686, 78);
      }
      /// <summary>
      /// avT takes 92 units, from 190764 to 190856, the start avt passes.
      /// </summary>
      public static string avT() {
            return antn[4978] ?? anto(4978, 190764, 92);
      }
      public static string avt() {
            return antn[4979] ?? anto(4979, 190856, 48);
      }
      public static string avU() {
            return antn[4980] ?? anto(4980, 190904, 36);
      }
      public static string avu() {
            return antn[4981] ?? anto(4981, 190940, 61);
      }
      /// <summary>
      /// avV has the last index here, 4982, and its 64 units run from 191001 to 191065. An accessor
      /// added after it would continue the chain only if it started at 191065 with index 4983.
      /// </summary>
      public static string avV() {
            return antn[4982] ?? anto(4982, 191001, 64);
      }
}
}
