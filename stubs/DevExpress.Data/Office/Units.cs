// Stand-in for DevExpress.Office.Utils.Units (DevExpress v22.1): converts measures to document units
// (1/300 of an inch).
namespace DevExpress.Office.Utils
{
    public static class Units
    {
        private const float DocumentsPerInch = 300f;

        public static float InchesToDocumentsF(float value)
        {
            return value * DocumentsPerInch;
        }
    }
}
