namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.IIS
{
    /// <summary>
    /// The hidden column captions of the IIS tree items: the obfuscator's table that each accessor
    /// reads its text from, with the number it is called with, is not in the repository. Nothing is
    /// decoded: every caption stays unavailable and reads as an empty string.
    /// </summary>
    internal static class T
    {
        private static string Hidden(int key) => string.Empty;

        public static string _DaJ(int key) => Hidden(key);
        public static string _GiF(int key) => Hidden(key);
        public static string _GiU(int key) => Hidden(key);
        public static string _Gie(int key) => Hidden(key);
        public static string _ZbE(int key) => Hidden(key);
        public static string _ZnH(int key) => Hidden(key);
        public static string _ZnI(int key) => Hidden(key);
        public static string _ZnJ(int key) => Hidden(key);
        public static string _ZnK(int key) => Hidden(key);
        public static string _ZnL(int key) => Hidden(key);
        public static string _ZnM(int key) => Hidden(key);
        public static string _ZnN(int key) => Hidden(key);
        public static string _ZnO(int key) => Hidden(key);
        public static string _ZnY(int key) => Hidden(key);
    }
}
