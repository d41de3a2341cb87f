namespace xa
{
    internal partial class dxh
    {
        /// <summary>
        /// The cache of the hidden strings, one slot per accessor; an accessor's slot is the
        /// number its name stands for in the name sequence (A, a, B, b, ..., z, then AA, Aa, ...).
        /// </summary>
        private static readonly string[] antn = new string[2250];

        /// <summary>
        /// The table that the strings are taken from is not in the repository, so nothing is
        /// decoded: every hidden string stays unavailable and reads as an empty string.
        /// </summary>
        private static string anto(int index, int offset, int length)
        {
            return antn[index] = string.Empty;
        }

        // The accessors below are called by the program but were not in the repository; their
        // spans in the table are unknown, so they pass none.
        public static string K() => antn[20] ?? anto(20, 0, 0);
        public static string bB() => antn[210] ?? anto(210, 0, 0);
        public static string bQ() => antn[240] ?? anto(240, 0, 0);
        public static string bW() => antn[252] ?? anto(252, 0, 0);
        public static string bw() => antn[253] ?? anto(253, 0, 0);
        public static string bX() => antn[254] ?? anto(254, 0, 0);
        public static string bx() => antn[255] ?? anto(255, 0, 0);
        public static string bY() => antn[256] ?? anto(256, 0, 0);
        public static string by() => antn[257] ?? anto(257, 0, 0);
        public static string bZ() => antn[258] ?? anto(258, 0, 0);
        public static string bz() => antn[259] ?? anto(259, 0, 0);
        public static string CA() => antn[260] ?? anto(260, 0, 0);
        public static string Ca() => antn[261] ?? anto(261, 0, 0);
        public static string CB() => antn[262] ?? anto(262, 0, 0);
        public static string Cb() => antn[263] ?? anto(263, 0, 0);
        public static string CC() => antn[264] ?? anto(264, 0, 0);
        public static string Cc() => antn[265] ?? anto(265, 0, 0);
        public static string CD() => antn[266] ?? anto(266, 0, 0);
        public static string Cd() => antn[267] ?? anto(267, 0, 0);
        public static string CE() => antn[268] ?? anto(268, 0, 0);
        public static string Ce() => antn[269] ?? anto(269, 0, 0);
        public static string CF() => antn[270] ?? anto(270, 0, 0);
        public static string Cf() => antn[271] ?? anto(271, 0, 0);
        public static string CG() => antn[272] ?? anto(272, 0, 0);
        public static string Cg() => antn[273] ?? anto(273, 0, 0);
        public static string CH() => antn[274] ?? anto(274, 0, 0);
        public static string Ch() => antn[275] ?? anto(275, 0, 0);
        public static string CI() => antn[276] ?? anto(276, 0, 0);
        public static string Ci() => antn[277] ?? anto(277, 0, 0);
        public static string CJ() => antn[278] ?? anto(278, 0, 0);
        public static string Cj() => antn[279] ?? anto(279, 0, 0);
        public static string Nl() => antn[1427] ?? anto(1427, 0, 0);
        public static string NM() => antn[1428] ?? anto(1428, 0, 0);
        public static string sl() => antn[1999] ?? anto(1999, 0, 0);
        public static string sM() => antn[2000] ?? anto(2000, 0, 0);
        public static string sm() => antn[2001] ?? anto(2001, 0, 0);
        public static string sY() => antn[2024] ?? anto(2024, 0, 0);
        public static string sy() => antn[2025] ?? anto(2025, 0, 0);
        public static string sZ() => antn[2026] ?? anto(2026, 0, 0);
        public static string sz() => antn[2027] ?? anto(2027, 0, 0);
        public static string TA() => antn[2028] ?? anto(2028, 0, 0);
        public static string Ta() => antn[2029] ?? anto(2029, 0, 0);
        public static string TB() => antn[2030] ?? anto(2030, 0, 0);
        public static string th() => antn[2095] ?? anto(2095, 0, 0);
        public static string Um() => antn[2157] ?? anto(2157, 0, 0);
        public static string UW() => antn[2176] ?? anto(2176, 0, 0);
        public static string VD() => antn[2242] ?? anto(2242, 0, 0);
        public static string Vd() => antn[2243] ?? anto(2243, 0, 0);
        public static string VE() => antn[2244] ?? anto(2244, 0, 0);
        public static string Ve() => antn[2245] ?? anto(2245, 0, 0);
        public static string VF() => antn[2246] ?? anto(2246, 0, 0);
        public static string Vf() => antn[2247] ?? anto(2247, 0, 0);
        public static string VG() => antn[2248] ?? anto(2248, 0, 0);
        public static string Vg() => antn[2249] ?? anto(2249, 0, 0);
    }
}
