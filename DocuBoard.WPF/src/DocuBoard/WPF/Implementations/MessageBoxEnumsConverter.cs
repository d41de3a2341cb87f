using System.Windows;

namespace DocuBoard.WPF.Implementations
{
    public static class MessageBoxEnumsConverter
    {
        /// <summary>
        /// Yes and OK give true, No gives false, every other answer (Cancel, closing) null.
        /// </summary>
        public static bool? ToBool(MessageBoxResult result)
        {
            switch (result)
            {
                case MessageBoxResult.Yes:
                case MessageBoxResult.OK:
                    return true;
                case MessageBoxResult.No:
                    return false;
                default:
                    return null;
            }
        }
    }
}
