/*
 * Fixed message box limits of 500 characters and 10 lines.
 */
namespace DocuBoard.WPF.Implementations.MessageBox
{
    internal static class MessageBoxLimits
    {
        internal const int CharLimit = 500;
        internal const int LineLimit = 10;
    }
}
