/*
 * Provides parameterless static accessors on the internal partial class iid, each returning a
 * string for one fixed slot number from 0x1789 up to 0x18e1. Each accessor first reads antn at its
 * slot and returns that value when it is not null. Only a null slot falls through to anto, which
 * gets the same slot number plus two more integers. Slot numbers rise by one per accessor in
 * declaration order. In neighbouring calls, one call's second integer plus its third integer gives
 * the next call's second integer: for example, 0x3ef5b plus 70 is 0x3efa1.
 */
namespace beltetra
{
    internal partial class iid
    {
        /// <summary>
        /// Reads slot 0x1789 of antn and returns it when it is non-null. Otherwise the ?? operator
        /// evaluates anto with 0x1789, 0x3ef5b and 70 and returns whatever anto yields, null
        /// included. The literal 70 is decimal, equal to 0x46, and 0x3ef5b plus 0x46 is 0x3efa1,
        /// the second argument BfX passes next.
        /// </summary>
        public static string Bfw() => antn[0x1789] ?? anto(0x1789, 0x3ef5b, 70);

        /// <summary>
        /// The first anto argument repeats the antn index, 0x178a, so the slot found null is the
        /// same slot number handed to anto. Editing one of the two numbers without the other would
        /// make them disagree.
        /// </summary>
        public static string BfX() => antn[0x178a] ?? anto(0x178a, 0x3efa1, 0x34);

        /// <summary>
        /// 0x3efd5 is 0x3efa1 plus BfX's 0x34, and adding this call's 0x35 gives 0x3f00a, which BfY
        /// passes. Changing one third argument without shifting every later second argument would
        /// break that chain.
        /// </summary>
        public static string Bfx() => antn[0x178b] ?? anto(0x178b, 0x3efd5, 0x35);

        /// <summary>
        /// Takes no input and does nothing itself apart from the lookup and, when the slot is null,
        /// the anto call. A call on a non-null slot returns the current content of antn[0x178c]
        /// unchanged.
        /// </summary>
        public static string BfY() => antn[0x178c] ?? anto(0x178c, 0x3f00a, 0x55);

        public static string Bfy() => antn[0x178d] ?? anto(0x178d, 0x3f05f, 0x58);

        /// <summary>
        /// Differs from Bfz only in letter case. C# treats the two as separate members, so BfZ
        /// reads slot 0x178e and Bfz reads 0x178f, and a caller that mixes them up gets the other
        /// slot's value.
        /// </summary>
        public static string BfZ() => antn[0x178e] ?? anto(0x178e, 0x3f0b7, 0x5f);

        public static string Bfz() => antn[0x178f] ?? anto(0x178f, 0x3f116, 0x42);

        /// <summary>
        /// Because ?? short-circuits, anto runs only when antn[0x1790] is null. Any non-null value
        /// is returned without evaluating the anto arguments at all.
        /// </summary>
        public static string BGA() => antn[0x1790] ?? anto(0x1790, 0x3f158, 0x3e);

        public static string BGa() => antn[0x1791] ?? anto(0x1791, 0x3f196, 0x4c);

        /// <summary>
        /// 0x3f1e2 plus 0x6e, which is 110, gives 0x3f250, the second argument of BGb. 0x6e is one
        /// of the larger third arguments in this opening stretch.
        /// </summary>
        public static string BGB() => antn[0x1792] ?? anto(0x1792, 0x3f1e2, 0x6e);

        public static string BGb() => antn[0x1793] ?? anto(0x1793, 0x3f250, 0x3e);

        /// <summary>
        /// The third argument 0x1b, which is 27, is short next to its neighbours, yet the chain
        /// still holds: 0x3f28e plus 0x1b reaches 0x3f2a9, used by BGc.
        /// </summary>
        public static string BGC() => antn[0x1794] ?? anto(0x1794, 0x3f28e, 0x1b);

        public static string BGc() => antn[0x1795] ?? anto(0x1795, 0x3f2a9, 0x34);

        public static string BGD() => antn[0x1796] ?? anto(0x1796, 0x3f2dd, 0x3a);

        public static string BGd() => antn[0x1797] ?? anto(0x1797, 0x3f317, 0x2b);

        public static string BGE() => antn[0x1798] ?? anto(0x1798, 0x3f342, 0x32);

        public static string BGe() => antn[0x1799] ?? anto(0x1799, 0x3f374, 0x31);

        public static string BGF() => antn[0x179a] ?? anto(0x179a, 0x3f3a5, 0x33);

        public static string BGf() => antn[0x179b] ?? anto(0x179b, 0x3f3d8, 0x39);

        public static string BGG() => antn[0x179c] ?? anto(0x179c, 0x3f411, 0x33);

        public static string BGg() => antn[0x179d] ?? anto(0x179d, 0x3f444, 0x31);

        public static string BGH() => antn[0x179e] ?? anto(0x179e, 0x3f475, 0x31);

        public static string BGh() => antn[0x179f] ?? anto(0x179f, 0x3f4a6, 0x2f);

        public static string BGI() => antn[0x17a0] ?? anto(0x17a0, 0x3f4d5, 0x2e);

        public static string BGi() => antn[0x17a1] ?? anto(0x17a1, 0x3f503, 0x31);

        public static string BGJ() => antn[0x17a2] ?? anto(0x17a2, 0x3f534, 0x35);

        public static string BGj() => antn[0x17a3] ?? anto(0x17a3, 0x3f569, 0x2d);

        /// <summary>
        /// The slot for any accessor in this run is 0x1789 plus its position counted from zero in
        /// declaration order. BGK is position 27, and 0x1789 plus 0x1b gives the 0x17a4 seen here.
        /// </summary>
        public static string BGK() => antn[0x17a4] ?? anto(0x17a4, 0x3f596, 0x33);

        public static string BGk() => antn[0x17a5] ?? anto(0x17a5, 0x3f5c9, 0x3d);

        public static string BGL() => antn[0x17a6] ?? anto(0x17a6, 0x3f606, 0x33);

        public static string BGl() => antn[0x17a7] ?? anto(0x17a7, 0x3f639, 0x36);

        public static string BGM() => antn[0x17a8] ?? anto(0x17a8, 0x3f66f, 0x2e);

        public static string BGm() => antn[0x17a9] ?? anto(0x17a9, 0x3f69d, 0x33);

        public static string BGN() => antn[0x17aa] ?? anto(0x17aa, 0x3f6d0, 0x32);

        public static string BGn() => antn[0x17ab] ?? anto(0x17ab, 0x3f702, 0x32);

        public static string BGO() => antn[0x17ac] ?? anto(0x17ac, 0x3f734, 0x30);

        public static string BGo() => antn[0x17ad] ?? anto(0x17ad, 0x3f764, 0x30);

        public static string BGP() => antn[0x17ae] ?? anto(0x17ae, 0x3f794, 0x2f);

        public static string BGp() => antn[0x17af] ?? anto(0x17af, 0x3f7c3, 0x31);

        public static string BGQ() => antn[0x17b0] ?? anto(0x17b0, 0x3f7f4, 0x2d);

        public static string BGq() => antn[0x17b1] ?? anto(0x17b1, 0x3f821, 0x2b);

        public static string BGR() => antn[0x17b2] ?? anto(0x17b2, 0x3f84c, 0x32);

        public static string BGr() => antn[0x17b3] ?? anto(0x17b3, 0x3f87e, 0x38);

        public static string BGS() => antn[0x17b4] ?? anto(0x17b4, 0x3f8b6, 0x23);

        public static string BGs() => antn[0x17b5] ?? anto(0x17b5, 0x3f8d9, 0x3f);

        public static string BGT() => antn[0x17b6] ?? anto(0x17b6, 0x3f918, 0x30);

        public static string BGt() => antn[0x17b7] ?? anto(0x17b7, 0x3f948, 0x22);

        /// <summary>
        /// 0x3f96a plus 0x1d gives 0x3f987 for BGu. This call and the next three take short third
        /// arguments, 0x1d, 0x1a, 0x1b and 0x19, and together they step 0x3f96a through 0x3f987,
        /// 0x3f9a1 and 0x3f9bc to 0x3f9d5, used by BGW.
        /// </summary>
        public static string BGU() => antn[0x17b8] ?? anto(0x17b8, 0x3f96a, 0x1d);

        public static string BGu() => antn[0x17b9] ?? anto(0x17b9, 0x3f987, 0x1a);

        public static string BGV() => antn[0x17ba] ?? anto(0x17ba, 0x3f9a1, 0x1b);

        public static string BGv() => antn[0x17bb] ?? anto(0x17bb, 0x3f9bc, 0x19);

        public static string BGW() => antn[0x17bc] ?? anto(0x17bc, 0x3f9d5, 0x1f);

        public static string BGw() => antn[0x17bd] ?? anto(0x17bd, 0x3f9f4, 0x2c);

        public static string BGX() => antn[0x17be] ?? anto(0x17be, 0x3fa20, 0x36);

        public static string BGx() => antn[0x17bf] ?? anto(0x17bf, 0x3fa56, 0x2d);

        public static string BGY() => antn[0x17c0] ?? anto(0x17c0, 0x3fa83, 0x3b);

        public static string BGy() => antn[0x17c1] ?? anto(0x17c1, 0x3fabe, 0x3d);

        public static string BGZ() => antn[0x17c2] ?? anto(0x17c2, 0x3fafb, 0x2e);

        /// <summary>
        /// 0x68 is 104. Added to 0x3fb29 it reaches 0x3fb91, where BgA starts. BgA begins the
        /// lowercase-g group of names, but slot numbering carries on without a gap at 0x17c4.
        /// </summary>
        public static string BGz() => antn[0x17c3] ?? anto(0x17c3, 0x3fb29, 0x68);

        public static string BgA() => antn[0x17c4] ?? anto(0x17c4, 0x3fb91, 0x24);

        public static string Bga() => antn[0x17c5] ?? anto(0x17c5, 0x3fbb5, 0x26);

        public static string BgB() => antn[0x17c6] ?? anto(0x17c6, 0x3fbdb, 0x42);

        public static string Bgb() => antn[0x17c7] ?? anto(0x17c7, 0x3fc1d, 0x42);

        public static string BgC() => antn[0x17c8] ?? anto(0x17c8, 0x3fc5f, 0x2b);

        public static string Bgc() => antn[0x17c9] ?? anto(0x17c9, 0x3fc8a, 0x34);

        public static string BgD() => antn[0x17ca] ?? anto(0x17ca, 0x3fcbe, 0x17);

        public static string Bgd() => antn[0x17cb] ?? anto(0x17cb, 0x3fcd5, 0x1a);

        /// <summary>
        /// The third argument 0x8a, which is 138, is large next to its neighbours. 0x3fcef plus
        /// 0x8a equals 0x3fd79, the value Bge passes.
        /// </summary>
        public static string BgE() => antn[0x17cc] ?? anto(0x17cc, 0x3fcef, 0x8a);

        public static string Bge() => antn[0x17cd] ?? anto(0x17cd, 0x3fd79, 0x3a);

        public static string BgF() => antn[0x17ce] ?? anto(0x17ce, 0x3fdb3, 0x40);

        public static string Bgf() => antn[0x17cf] ?? anto(0x17cf, 0x3fdf3, 0x31);

        public static string BgG() => antn[0x17d0] ?? anto(0x17d0, 0x3fe24, 0x35);

        public static string Bgg() => antn[0x17d1] ?? anto(0x17d1, 0x3fe59, 0x33);

        /// <summary>
        /// Its third argument is only 5. 0x3fe8c plus 5 is 0x3fe91, Bgh's second argument, so even
        /// very short entries keep the chain contiguous.
        /// </summary>
        public static string BgH() => antn[0x17d2] ?? anto(0x17d2, 0x3fe8c, 5);

        public static string Bgh() => antn[0x17d3] ?? anto(0x17d3, 0x3fe91, 0x12);

        public static string BgI() => antn[0x17d4] ?? anto(0x17d4, 0x3fea3, 0x19);

        public static string Bgi() => antn[0x17d5] ?? anto(0x17d5, 0x3febc, 0x32);

        public static string BgJ() => antn[0x17d6] ?? anto(0x17d6, 0x3feee, 0x17);

        public static string Bgj() => antn[0x17d7] ?? anto(0x17d7, 0x3ff05, 0x53);

        public static string BgK() => antn[0x17d8] ?? anto(0x17d8, 0x3ff58, 0x34);

        /// <summary>
        /// Decimal 100 equals 0x64, and 0x3ff8c plus 0x64 is 0x3fff0, which BgL passes. BgL's
        /// decimal 30, which is 0x1e, then carries the chain past 0x40000 to 0x4000e for Bgl.
        /// </summary>
        public static string Bgk() => antn[0x17d9] ?? anto(0x17d9, 0x3ff8c, 100);

        public static string BgL() => antn[0x17da] ?? anto(0x17da, 0x3fff0, 30);

        /// <summary>
        /// 0x4000e plus 0x2f gives 0x4003d for BgM. Crossing 0x40000 changes nothing in the
        /// accessor's shape.
        /// </summary>
        public static string Bgl() => antn[0x17db] ?? anto(0x17db, 0x4000e, 0x2f);

        public static string BgM() => antn[0x17dc] ?? anto(0x17dc, 0x4003d, 0x30);

        public static string Bgm() => antn[0x17dd] ?? anto(0x17dd, 0x4006d, 0x34);

        public static string BgN() => antn[0x17de] ?? anto(0x17de, 0x400a1, 0x49);

        public static string Bgn() => antn[0x17df] ?? anto(0x17df, 0x400ea, 0x48);

        public static string BgO() => antn[0x17e0] ?? anto(0x17e0, 0x40132, 90);

        public static string Bgo() => antn[0x17e1] ?? anto(0x17e1, 0x4018c, 0x11);

        public static string BgP() => antn[0x17e2] ?? anto(0x17e2, 0x4019d, 0x13);

        public static string Bgp() => antn[0x17e3] ?? anto(0x17e3, 0x401b0, 0x21);

        /// <summary>
        /// Decimal literals mix with hex ones here, with 8, 9, 13 and 40 in this and the next three
        /// accessors, and the arithmetic is the same. 0x401d1 plus 8 gives 0x401d9 for Bgq, plus 9
        /// gives 0x401e2, and plus 13 gives 0x401ef.
        /// </summary>
        public static string BgQ() => antn[0x17e4] ?? anto(0x17e4, 0x401d1, 8);

        public static string Bgq() => antn[0x17e5] ?? anto(0x17e5, 0x401d9, 9);

        public static string BgR() => antn[0x17e6] ?? anto(0x17e6, 0x401e2, 13);

        public static string Bgr() => antn[0x17e7] ?? anto(0x17e7, 0x401ef, 40);

        /// <summary>
        /// 0x40217 is where Bgr's 0x401ef plus 40 ends, and this call's 8 moves it on to 0x4021f
        /// for Bgs.
        /// </summary>
        public static string BgS() => antn[0x17e8] ?? anto(0x17e8, 0x40217, 8);

        public static string Bgs() => antn[0x17e9] ?? anto(0x17e9, 0x4021f, 9);

        public static string BgT() => antn[0x17ea] ?? anto(0x17ea, 0x40228, 0x36);

        public static string Bgt() => antn[0x17eb] ?? anto(0x17eb, 0x4025e, 0x1a);

        public static string BgU() => antn[0x17ec] ?? anto(0x17ec, 0x40278, 8);

        public static string Bgu() => antn[0x17ed] ?? anto(0x17ed, 0x40280, 0x16);

        public static string BgV() => antn[0x17ee] ?? anto(0x17ee, 0x40296, 0x1a);

        public static string Bgv() => antn[0x17ef] ?? anto(0x17ef, 0x402b0, 11);

        public static string BgW() => antn[0x17f0] ?? anto(0x17f0, 0x402bb, 0x1d);

        public static string Bgw() => antn[0x17f1] ?? anto(0x17f1, 0x402d8, 0x10);

        /// <summary>
        /// 0x402e8 plus 0x4f gives 0x40337, the second argument of Bgx. Its own 0x54 then reaches
        /// 0x4038b for BgY.
        /// </summary>
        public static string BgX() => antn[0x17f2] ?? anto(0x17f2, 0x402e8, 0x4f);

        public static string Bgx() => antn[0x17f3] ?? anto(0x17f3, 0x40337, 0x54);

        public static string BgY() => antn[0x17f4] ?? anto(0x17f4, 0x4038b, 0x3b);

        public static string Bgy() => antn[0x17f5] ?? anto(0x17f5, 0x403c6, 30);

        public static string BgZ() => antn[0x17f6] ?? anto(0x17f6, 0x403e4, 0x2b);

        public static string Bgz() => antn[0x17f7] ?? anto(0x17f7, 0x4040f, 30);

        public static string BHA() => antn[0x17f8] ?? anto(0x17f8, 0x4042d, 0x2b);

        /// <summary>
        /// 0x40458 plus 0x4e is 0x404a6, which BHB passes with decimal 40.
        /// </summary>
        public static string BHa() => antn[0x17f9] ?? anto(0x17f9, 0x40458, 0x4e);

        public static string BHB() => antn[0x17fa] ?? anto(0x17fa, 0x404a6, 40);

        public static string BHb() => antn[0x17fb] ?? anto(0x17fb, 0x404ce, 0x29);

        public static string BHC() => antn[0x17fc] ?? anto(0x17fc, 0x404f7, 0x45);

        public static string BHc() => antn[0x17fd] ?? anto(0x17fd, 0x4053c, 0x52);

        public static string BHD() => antn[0x17fe] ?? anto(0x17fe, 0x4058e, 0x57);

        public static string BHd() => antn[0x17ff] ?? anto(0x17ff, 0x405e5, 0x61);

        /// <summary>
        /// Slot 0x1800 sits on a round hex boundary, but the accessor treats it no differently. It
        /// has the same lookup-then-fallback shape as slot 0x17ff before it, and 0x405e5 plus 0x61
        /// gave this call's 0x40646.
        /// </summary>
        public static string BHE() => antn[0x1800] ?? anto(0x1800, 0x40646, 0x55);

        public static string BHe() => antn[0x1801] ?? anto(0x1801, 0x4069b, 0x37);

        public static string BHF() => antn[0x1802] ?? anto(0x1802, 0x406d2, 0x38);

        public static string BHf() => antn[0x1803] ?? anto(0x1803, 0x4070a, 0x66);

        /// <summary>
        /// BHf and BHG both take 0x66. Equal third arguments still give distinct second arguments,
        /// 0x4070a and 0x40770, because each call starts where the previous one ends.
        /// </summary>
        public static string BHG() => antn[0x1804] ?? anto(0x1804, 0x40770, 0x66);

        public static string BHg() => antn[0x1805] ?? anto(0x1805, 0x407d6, 0x4c);

        public static string BHH() => antn[0x1806] ?? anto(0x1806, 0x40822, 0x43);

        public static string BHh() => antn[0x1807] ?? anto(0x1807, 0x40865, 0x26);

        public static string BHI() => antn[0x1808] ?? anto(0x1808, 0x4088b, 0x26);

        public static string BHi() => antn[0x1809] ?? anto(0x1809, 0x408b1, 0x33);

        public static string BHJ() => antn[0x180a] ?? anto(0x180a, 0x408e4, 0x2a);

        public static string BHj() => antn[0x180b] ?? anto(0x180b, 0x4090e, 0x40);

        public static string BHK() => antn[0x180c] ?? anto(0x180c, 0x4094e, 0x34);

        public static string BHk() => antn[0x180d] ?? anto(0x180d, 0x40982, 0x33);

        /// <summary>
        /// Decimal 14 is 0xe, so 0x409b5 plus 0xe gives 0x409c3 for BHl, whose 0x60 then reaches
        /// 0x40a23.
        /// </summary>
        public static string BHL() => antn[0x180e] ?? anto(0x180e, 0x409b5, 14);

        public static string BHl() => antn[0x180f] ?? anto(0x180f, 0x409c3, 0x60);

        public static string BHM() => antn[0x1810] ?? anto(0x1810, 0x40a23, 0x4e);

        public static string BHm() => antn[0x1811] ?? anto(0x1811, 0x40a71, 0x46);

        public static string BHN() => antn[0x1812] ?? anto(0x1812, 0x40ab7, 0x37);

        public static string BHn() => antn[0x1813] ?? anto(0x1813, 0x40aee, 0x52);

        public static string BHO() => antn[0x1814] ?? anto(0x1814, 0x40b40, 0x40);

        public static string BHo() => antn[0x1815] ?? anto(0x1815, 0x40b80, 0x31);

        public static string BHP() => antn[0x1816] ?? anto(0x1816, 0x40bb1, 0x43);

        public static string BHp() => antn[0x1817] ?? anto(0x1817, 0x40bf4, 0x68);

        public static string BHQ() => antn[0x1818] ?? anto(0x1818, 0x40c5c, 0x5e);

        public static string BHq() => antn[0x1819] ?? anto(0x1819, 0x40cba, 0x3f);

        public static string BHR() => antn[0x181a] ?? anto(0x181a, 0x40cf9, 0x67);

        public static string BHr() => antn[0x181b] ?? anto(0x181b, 0x40d60, 0x3c);

        public static string BHS() => antn[0x181c] ?? anto(0x181c, 0x40d9c, 0x5c);

        public static string BHs() => antn[0x181d] ?? anto(0x181d, 0x40df8, 0x4f);

        public static string BHT() => antn[0x181e] ?? anto(0x181e, 0x40e47, 0x38);

        public static string BHt() => antn[0x181f] ?? anto(0x181f, 0x40e7f, 0x3a);

        public static string BHU() => antn[0x1820] ?? anto(0x1820, 0x40eb9, 0x42);

        public static string BHu() => antn[0x1821] ?? anto(0x1821, 0x40efb, 0x4f);

        public static string BHV() => antn[0x1822] ?? anto(0x1822, 0x40f4a, 0x3b);

        /// <summary>
        /// 0x40f85 plus 0x6d is 0x40ff2, the second argument BHW passes.
        /// </summary>
        public static string BHv() => antn[0x1823] ?? anto(0x1823, 0x40f85, 0x6d);

        public static string BHW() => antn[0x1824] ?? anto(0x1824, 0x40ff2, 0x5c);

        public static string BHw() => antn[0x1825] ?? anto(0x1825, 0x4104e, 0x62);

        public static string BHX() => antn[0x1826] ?? anto(0x1826, 0x410b0, 0x39);

        public static string BHx() => antn[0x1827] ?? anto(0x1827, 0x410e9, 0x18);

        public static string BHY() => antn[0x1828] ?? anto(0x1828, 0x41101, 0x1b);

        public static string BHy() => antn[0x1829] ?? anto(0x1829, 0x4111c, 0x27);

        public static string BHZ() => antn[0x182a] ?? anto(0x182a, 0x41143, 0x34);

        public static string BHz() => antn[0x182b] ?? anto(0x182b, 0x41177, 0x26);

        /// <summary>
        /// BhA starts the lowercase-h group at slot 0x182c, right after BHz's 0x182b. BHz's 0x41177
        /// plus 0x26 gives the 0x4119d used here.
        /// </summary>
        public static string BhA() => antn[0x182c] ?? anto(0x182c, 0x4119d, 0x33);

        public static string Bha() => antn[0x182d] ?? anto(0x182d, 0x411d0, 0x26);

        public static string BhB() => antn[0x182e] ?? anto(0x182e, 0x411f6, 0x33);

        /// <summary>
        /// Third arguments grow from here, 0x85 here and 0x8d in BhC. 0x41229 plus 0x85 is 0x412ae,
        /// and 0x412ae plus 0x8d is 0x4133b.
        /// </summary>
        public static string Bhb() => antn[0x182f] ?? anto(0x182f, 0x41229, 0x85);

        public static string BhC() => antn[0x1830] ?? anto(0x1830, 0x412ae, 0x8d);

        public static string Bhc() => antn[0x1831] ?? anto(0x1831, 0x4133b, 0x53);

        public static string BhD() => antn[0x1832] ?? anto(0x1832, 0x4138e, 0x65);

        public static string Bhd() => antn[0x1833] ?? anto(0x1833, 0x413f3, 0x41);

        public static string BhE() => antn[0x1834] ?? anto(0x1834, 0x41434, 0x7b);

        public static string Bhe() => antn[0x1835] ?? anto(0x1835, 0x414af, 0x61);

        public static string BhF() => antn[0x1836] ?? anto(0x1836, 0x41510, 0x7a);

        public static string Bhf() => antn[0x1837] ?? anto(0x1837, 0x4158a, 0x63);

        public static string BhG() => antn[0x1838] ?? anto(0x1838, 0x415ed, 0x48);

        public static string Bhg() => antn[0x1839] ?? anto(0x1839, 0x41635, 0x88);

        public static string BhH() => antn[0x183a] ?? anto(0x183a, 0x416bd, 0x96);

        /// <summary>
        /// 0x9a, which is 154, takes 0x41753 to 0x417ed for BhI.
        /// </summary>
        public static string Bhh() => antn[0x183b] ?? anto(0x183b, 0x41753, 0x9a);

        public static string BhI() => antn[0x183c] ?? anto(0x183c, 0x417ed, 0x87);

        public static string Bhi() => antn[0x183d] ?? anto(0x183d, 0x41874, 0x74);

        public static string BhJ() => antn[0x183e] ?? anto(0x183e, 0x418e8, 0x7f);

        public static string Bhj() => antn[0x183f] ?? anto(0x183f, 0x41967, 0x83);

        public static string BhK() => antn[0x1840] ?? anto(0x1840, 0x419ea, 0x5f);

        public static string Bhk() => antn[0x1841] ?? anto(0x1841, 0x41a49, 0x86);

        public static string BhL() => antn[0x1842] ?? anto(0x1842, 0x41acf, 0x59);

        public static string Bhl() => antn[0x1843] ?? anto(0x1843, 0x41b28, 0x66);

        public static string BhM() => antn[0x1844] ?? anto(0x1844, 0x41b8e, 0x75);

        public static string Bhm() => antn[0x1845] ?? anto(0x1845, 0x41c03, 0x7f);

        public static string BhN() => antn[0x1846] ?? anto(0x1846, 0x41c82, 0x4d);

        public static string Bhn() => antn[0x1847] ?? anto(0x1847, 0x41ccf, 0x54);

        public static string BhO() => antn[0x1848] ?? anto(0x1848, 0x41d23, 0x65);

        public static string Bho() => antn[0x1849] ?? anto(0x1849, 0x41d88, 0x7a);

        public static string BhP() => antn[0x184a] ?? anto(0x184a, 0x41e02, 0x60);

        public static string Bhp() => antn[0x184b] ?? anto(0x184b, 0x41e62, 0x8a);

        public static string BhQ() => antn[0x184c] ?? anto(0x184c, 0x41eec, 0x5d);

        public static string Bhq() => antn[0x184d] ?? anto(0x184d, 0x41f49, 0x73);

        public static string BhR() => antn[0x184e] ?? anto(0x184e, 0x41fbc, 0x72);

        public static string Bhr() => antn[0x184f] ?? anto(0x184f, 0x4202e, 0x51);

        public static string BhS() => antn[0x1850] ?? anto(0x1850, 0x4207f, 0x70);

        public static string Bhs() => antn[0x1851] ?? anto(0x1851, 0x420ef, 0x8e);

        public static string BhT() => antn[0x1852] ?? anto(0x1852, 0x4217d, 0x6a);

        public static string Bht() => antn[0x1853] ?? anto(0x1853, 0x421e7, 0x6b);

        public static string BhU() => antn[0x1854] ?? anto(0x1854, 0x42252, 0x95);

        public static string Bhu() => antn[0x1855] ?? anto(0x1855, 0x422e7, 0x68);

        public static string BhV() => antn[0x1856] ?? anto(0x1856, 0x4234f, 0x64);

        public static string Bhv() => antn[0x1857] ?? anto(0x1857, 0x423b3, 0x6b);

        /// <summary>
        /// 0x9d, which is 157, is among the largest in the Bh group. 0x4241e plus 0x9d gives
        /// 0x424bb for Bhw.
        /// </summary>
        public static string BhW() => antn[0x1858] ?? anto(0x1858, 0x4241e, 0x9d);

        public static string Bhw() => antn[0x1859] ?? anto(0x1859, 0x424bb, 0x7f);

        public static string BhX() => antn[0x185a] ?? anto(0x185a, 0x4253a, 0x76);

        public static string Bhx() => antn[0x185b] ?? anto(0x185b, 0x425b0, 0x73);

        public static string BhY() => antn[0x185c] ?? anto(0x185c, 0x42623, 0x94);

        public static string Bhy() => antn[0x185d] ?? anto(0x185d, 0x426b7, 0x54);

        public static string BhZ() => antn[0x185e] ?? anto(0x185e, 0x4270b, 0x6c);

        public static string Bhz() => antn[0x185f] ?? anto(0x185f, 0x42777, 0x64);

        /// <summary>
        /// BIA begins the BI group. Its slot 0x1860 follows Bhz's 0x185f, and its second argument
        /// 0x427db is Bhz's 0x42777 plus 0x64.
        /// </summary>
        public static string BIA() => antn[0x1860] ?? anto(0x1860, 0x427db, 0x6a);

        public static string BIa() => antn[0x1861] ?? anto(0x1861, 0x42845, 0x89);

        public static string BIB() => antn[0x1862] ?? anto(0x1862, 0x428ce, 0x5d);

        public static string BIb() => antn[0x1863] ?? anto(0x1863, 0x4292b, 0x30);

        public static string BIC() => antn[0x1864] ?? anto(0x1864, 0x4295b, 0x36);

        public static string BIc() => antn[0x1865] ?? anto(0x1865, 0x42991, 0x2e);

        public static string BID() => antn[0x1866] ?? anto(0x1866, 0x429bf, 0x31);

        public static string BId() => antn[0x1867] ?? anto(0x1867, 0x429f0, 0x2d);

        public static string BIE() => antn[0x1868] ?? anto(0x1868, 0x42a1d, 0x43);

        public static string BIe() => antn[0x1869] ?? anto(0x1869, 0x42a60, 0x41);

        public static string BIF() => antn[0x186a] ?? anto(0x186a, 0x42aa1, 0x3f);

        public static string BIf() => antn[0x186b] ?? anto(0x186b, 0x42ae0, 0x3a);

        public static string BIG() => antn[0x186c] ?? anto(0x186c, 0x42b1a, 0x48);

        public static string BIg() => antn[0x186d] ?? anto(0x186d, 0x42b62, 0x3a);

        public static string BIH() => antn[0x186e] ?? anto(0x186e, 0x42b9c, 0x36);

        public static string BIh() => antn[0x186f] ?? anto(0x186f, 0x42bd2, 0x36);

        public static string BII() => antn[0x1870] ?? anto(0x1870, 0x42c08, 0x3b);

        public static string BIi() => antn[0x1871] ?? anto(0x1871, 0x42c43, 0x38);

        public static string BIJ() => antn[0x1872] ?? anto(0x1872, 0x42c7b, 0x3d);

        public static string BIj() => antn[0x1873] ?? anto(0x1873, 0x42cb8, 0x38);

        public static string BIK() => antn[0x1874] ?? anto(0x1874, 0x42cf0, 0x35);

        public static string BIk() => antn[0x1875] ?? anto(0x1875, 0x42d25, 0x36);

        public static string BIL() => antn[0x1876] ?? anto(0x1876, 0x42d5b, 0x38);

        public static string BIl() => antn[0x1877] ?? anto(0x1877, 0x42d93, 0x3b);

        public static string BIM() => antn[0x1878] ?? anto(0x1878, 0x42dce, 0x48);

        public static string BIm() => antn[0x1879] ?? anto(0x1879, 0x42e16, 0x4a);

        public static string BIN() => antn[0x187a] ?? anto(0x187a, 0x42e60, 0x41);

        public static string BIn() => antn[0x187b] ?? anto(0x187b, 0x42ea1, 0x36);

        /// <summary>
        /// Decimal 60 equals 0x3c, so 0x42ed7 advances to 0x42f13, the second argument of BIo.
        /// </summary>
        public static string BIO() => antn[0x187c] ?? anto(0x187c, 0x42ed7, 60);

        public static string BIo() => antn[0x187d] ?? anto(0x187d, 0x42f13, 0x44);

        public static string BIP() => antn[0x187e] ?? anto(0x187e, 0x42f57, 0x45);

        public static string BIp() => antn[0x187f] ?? anto(0x187f, 0x42f9c, 0x3d);

        public static string BIQ() => antn[0x1880] ?? anto(0x1880, 0x42fd9, 0x37);

        public static string BIq() => antn[0x1881] ?? anto(0x1881, 0x43010, 0x46);

        public static string BIR() => antn[0x1882] ?? anto(0x1882, 0x43056, 0x37);

        public static string BIr() => antn[0x1883] ?? anto(0x1883, 0x4308d, 0x39);

        public static string BIS() => antn[0x1884] ?? anto(0x1884, 0x430c6, 0x41);

        public static string BIs() => antn[0x1885] ?? anto(0x1885, 0x43107, 0x3c);

        public static string BIT() => antn[0x1886] ?? anto(0x1886, 0x43143, 0x42);

        public static string BIt() => antn[0x1887] ?? anto(0x1887, 0x43185, 0x36);

        public static string BIU() => antn[0x1888] ?? anto(0x1888, 0x431bb, 0x3d);

        public static string BIu() => antn[0x1889] ?? anto(0x1889, 0x431f8, 0x3e);

        public static string BIV() => antn[0x188a] ?? anto(0x188a, 0x43236, 0x42);

        public static string BIv() => antn[0x188b] ?? anto(0x188b, 0x43278, 0x3e);

        public static string BIW() => antn[0x188c] ?? anto(0x188c, 0x432b6, 0x52);

        public static string BIw() => antn[0x188d] ?? anto(0x188d, 0x43308, 0x37);

        public static string BIX() => antn[0x188e] ?? anto(0x188e, 0x4333f, 0x38);

        public static string BIx() => antn[0x188f] ?? anto(0x188f, 0x43377, 0x3c);

        public static string BIY() => antn[0x1890] ?? anto(0x1890, 0x433b3, 0x2f);

        public static string BIy() => antn[0x1891] ?? anto(0x1891, 0x433e2, 0x2f);

        public static string BIZ() => antn[0x1892] ?? anto(0x1892, 0x43411, 0x3e);

        public static string BIz() => antn[0x1893] ?? anto(0x1893, 0x4344f, 0x31);

        /// <summary>
        /// BiA starts the lowercase-i group at slot 0x1894. Its 0x43480 is BIz's 0x4344f plus 0x31.
        /// </summary>
        public static string BiA() => antn[0x1894] ?? anto(0x1894, 0x43480, 0x2f);

        public static string Bia() => antn[0x1895] ?? anto(0x1895, 0x434af, 0x3f);

        public static string BiB() => antn[0x1896] ?? anto(0x1896, 0x434ee, 0x30);

        public static string Bib() => antn[0x1897] ?? anto(0x1897, 0x4351e, 0x42);

        public static string BiC() => antn[0x1898] ?? anto(0x1898, 0x43560, 0x4c);

        /// <summary>
        /// The values 12, 20 and 30 in this and the next two accessors are decimal. 0x435ac plus 12
        /// gives 0x435b8, plus 20 gives 0x435cc, and plus 30 gives 0x435ea for BiE.
        /// </summary>
        public static string Bic() => antn[0x1899] ?? anto(0x1899, 0x435ac, 12);

        public static string BiD() => antn[0x189a] ?? anto(0x189a, 0x435b8, 20);

        public static string Bid() => antn[0x189b] ?? anto(0x189b, 0x435cc, 30);

        public static string BiE() => antn[0x189c] ?? anto(0x189c, 0x435ea, 0x10);

        public static string Bie() => antn[0x189d] ?? anto(0x189d, 0x435fa, 0x20);

        public static string BiF() => antn[0x189e] ?? anto(0x189e, 0x4361a, 0x37);

        public static string Bif() => antn[0x189f] ?? anto(0x189f, 0x43651, 0x33);

        public static string BiG() => antn[0x18a0] ?? anto(0x18a0, 0x43684, 0x2b);

        /// <summary>
        /// 0xea, which is 234, and BiH's 0xf4, which is 244, are far larger than their neighbours.
        /// 0x436af plus 0xea is 0x43799, and 0x43799 plus 0xf4 is 0x4388d, so Bih starts right
        /// after both.
        /// </summary>
        public static string Big() => antn[0x18a1] ?? anto(0x18a1, 0x436af, 0xea);

        public static string BiH() => antn[0x18a2] ?? anto(0x18a2, 0x43799, 0xf4);

        public static string Bih() => antn[0x18a3] ?? anto(0x18a3, 0x4388d, 0x67);

        public static string BiI() => antn[0x18a4] ?? anto(0x18a4, 0x438f4, 0x20);

        public static string Bii() => antn[0x18a5] ?? anto(0x18a5, 0x43914, 0x27);

        /// <summary>
        /// Decimal 15 is 0xf, and 0x4393b plus 0xf gives 0x4394a for Bij.
        /// </summary>
        public static string BiJ() => antn[0x18a6] ?? anto(0x18a6, 0x4393b, 15);

        public static string Bij() => antn[0x18a7] ?? anto(0x18a7, 0x4394a, 0x31);

        public static string BiK() => antn[0x18a8] ?? anto(0x18a8, 0x4397b, 0x4c);

        public static string Bik() => antn[0x18a9] ?? anto(0x18a9, 0x439c7, 0x30);

        public static string BiL() => antn[0x18aa] ?? anto(0x18aa, 0x439f7, 0x2b);

        public static string Bil() => antn[0x18ab] ?? anto(0x18ab, 0x43a22, 0x2a);

        public static string BiM() => antn[0x18ac] ?? anto(0x18ac, 0x43a4c, 0x21);

        public static string Bim() => antn[0x18ad] ?? anto(0x18ad, 0x43a6d, 0x21);

        public static string BiN() => antn[0x18ae] ?? anto(0x18ae, 0x43a8e, 0x33);

        public static string Bin() => antn[0x18af] ?? anto(0x18af, 0x43ac1, 0x22);

        public static string BiO() => antn[0x18b0] ?? anto(0x18b0, 0x43ae3, 0x27);

        public static string Bio() => antn[0x18b1] ?? anto(0x18b1, 0x43b0a, 0x20);

        public static string BiP() => antn[0x18b2] ?? anto(0x18b2, 0x43b2a, 0x37);

        public static string Bip() => antn[0x18b3] ?? anto(0x18b3, 0x43b61, 0x2a);

        public static string BiQ() => antn[0x18b4] ?? anto(0x18b4, 0x43b8b, 0x35);

        public static string Biq() => antn[0x18b5] ?? anto(0x18b5, 0x43bc0, 0x1f);

        public static string BiR() => antn[0x18b6] ?? anto(0x18b6, 0x43bdf, 0x67);

        public static string Bir() => antn[0x18b7] ?? anto(0x18b7, 0x43c46, 0x4c);

        public static string BiS() => antn[0x18b8] ?? anto(0x18b8, 0x43c92, 0x30);

        /// <summary>
        /// 0x43cc2 plus 0xf2, which is 242, is 0x43db4, BiT's second argument.
        /// </summary>
        public static string Bis() => antn[0x18b9] ?? anto(0x18b9, 0x43cc2, 0xf2);

        public static string BiT() => antn[0x18ba] ?? anto(0x18ba, 0x43db4, 0x4c);

        /// <summary>
        /// 0xf6, which is 246, is the largest third argument in this file. 0x43e00 plus 0xf6 gives
        /// 0x43ef6 for BiU.
        /// </summary>
        public static string Bit() => antn[0x18bb] ?? anto(0x18bb, 0x43e00, 0xf6);

        public static string BiU() => antn[0x18bc] ?? anto(0x18bc, 0x43ef6, 0x22);

        public static string Biu() => antn[0x18bd] ?? anto(0x18bd, 0x43f18, 0x43);

        public static string BiV() => antn[0x18be] ?? anto(0x18be, 0x43f5b, 0x3d);

        public static string Biv() => antn[0x18bf] ?? anto(0x18bf, 0x43f98, 0x20);

        public static string BiW() => antn[0x18c0] ?? anto(0x18c0, 0x43fb8, 0x33);

        public static string Biw() => antn[0x18c1] ?? anto(0x18c1, 0x43feb, 0x21);

        public static string BiX() => antn[0x18c2] ?? anto(0x18c2, 0x4400c, 0x17);

        public static string Bix() => antn[0x18c3] ?? anto(0x18c3, 0x44023, 0x17);

        public static string BiY() => antn[0x18c4] ?? anto(0x18c4, 0x4403a, 0x1f);

        public static string Biy() => antn[0x18c5] ?? anto(0x18c5, 0x44059, 0x20);

        public static string BiZ() => antn[0x18c6] ?? anto(0x18c6, 0x44079, 0x1e);

        public static string Biz() => antn[0x18c7] ?? anto(0x18c7, 0x44097, 0x16);

        /// <summary>
        /// BJA opens the BJ group at slot 0x18c8. Biz's 0x44097 plus 0x16 gives its 0x440ad.
        /// </summary>
        public static string BJA() => antn[0x18c8] ?? anto(0x18c8, 0x440ad, 0x13);

        public static string BJa() => antn[0x18c9] ?? anto(0x18c9, 0x440c0, 0x1c);

        public static string BJB() => antn[0x18ca] ?? anto(0x18ca, 0x440dc, 0x12);

        public static string BJb() => antn[0x18cb] ?? anto(0x18cb, 0x440ee, 0x1a);

        /// <summary>
        /// Decimal 14 here and BJc's 12 are short entries. 0x44108 plus 14 gives 0x44116, and
        /// adding 12 gives 0x44122 for BJD.
        /// </summary>
        public static string BJC() => antn[0x18cc] ?? anto(0x18cc, 0x44108, 14);

        public static string BJc() => antn[0x18cd] ?? anto(0x18cd, 0x44116, 12);

        public static string BJD() => antn[0x18ce] ?? anto(0x18ce, 0x44122, 0x1b);

        public static string BJd() => antn[0x18cf] ?? anto(0x18cf, 0x4413d, 0x14);

        public static string BJE() => antn[0x18d0] ?? anto(0x18d0, 0x44151, 0x14);

        public static string BJe() => antn[0x18d1] ?? anto(0x18d1, 0x44165, 0x12);

        public static string BJF() => antn[0x18d2] ?? anto(0x18d2, 0x44177, 0x15);

        public static string BJf() => antn[0x18d3] ?? anto(0x18d3, 0x4418c, 0x16);

        public static string BJG() => antn[0x18d4] ?? anto(0x18d4, 0x441a2, 0x18);

        public static string BJg() => antn[0x18d5] ?? anto(0x18d5, 0x441ba, 0x13);

        public static string BJH() => antn[0x18d6] ?? anto(0x18d6, 0x441cd, 0x1c);

        public static string BJh() => antn[0x18d7] ?? anto(0x18d7, 0x441e9, 0x1c);

        public static string BJI() => antn[0x18d8] ?? anto(0x18d8, 0x44205, 0x13);

        public static string BJi() => antn[0x18d9] ?? anto(0x18d9, 0x44218, 0x15);

        public static string BJJ() => antn[0x18da] ?? anto(0x18da, 0x4422d, 0x16);

        public static string BJj() => antn[0x18db] ?? anto(0x18db, 0x44243, 0x10);

        public static string BJK() => antn[0x18dc] ?? anto(0x18dc, 0x44253, 0x16);

        public static string BJk() => antn[0x18dd] ?? anto(0x18dd, 0x44269, 0x12);

        /// <summary>
        /// 0x4427b plus 12 is 0x44287, the value BJl passes.
        /// </summary>
        public static string BJL() => antn[0x18de] ?? anto(0x18de, 0x4427b, 12);

        public static string BJl() => antn[0x18df] ?? anto(0x18df, 0x44287, 0x1f);

        public static string BJM() => antn[0x18e0] ?? anto(0x18e0, 0x442a6, 0x1d);

        /// <summary>
        /// Last accessor here, at slot 0x18e1. Its call ends at 0x442c3 plus 0x13, which is
        /// 0x442d6. Following the pattern traced above, a next entry would take slot 0x18e2 and
        /// second argument 0x442d6.
        /// </summary>
        public static string BJm() => antn[0x18e1] ?? anto(0x18e1, 0x442c3, 0x13);
    }
}
