/// <summary>
/// Hidden-string accessors of the documentation variables, read off a char key. The table they decode from is
/// not in the repository, so nothing is decoded and every one reads as an empty string.
/// </summary>
internal static class DocumentationHiddenStrings
{
    public static string E7(this char key) => string.Empty;
    public static string Ed18(this char key) => string.Empty;
    public static string EdA9(this char key) => string.Empty;
    public static string EdAA(this char key) => string.Empty;
    public static string EdAb(this char key) => string.Empty;
    public static string Gl(this char key) => string.Empty;
    public static string Hid24(this char key) => string.Empty;
    public static string Kd(this char key) => string.Empty;
    public static string Mc7(this char key) => string.Empty;
    public static string NM(this char key) => string.Empty;
    public static string UD(this char key) => string.Empty;
    public static string VF(this char key) => string.Empty;
    public static string YP4(this char key) => string.Empty;
    public static string lC(this char key) => string.Empty;
    public static string sN(this char key) => string.Empty;
    public static string uF(this char key) => string.Empty;
    public static string ugI(this char key) => string.Empty;
    public static string ugJ(this char key) => string.Empty;
    public static string ugK(this char key) => string.Empty;
    public static string ugL(this char key) => string.Empty;
    public static string ugM(this char key) => string.Empty;
    public static string zD(this char key) => string.Empty;
}
