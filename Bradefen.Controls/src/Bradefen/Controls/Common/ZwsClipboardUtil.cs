/*
 * Wraps the system clipboard in static methods that send every call through one error handler.
 * Text, custom data and clearing use the WPF clipboard. File drop lists and images use the Windows
 * Forms clipboard, so callers get a StringCollection and a System.Drawing image. When a clipboard
 * call throws, the handler raises ExceptionThrown with the failing public method's name and then
 * throws a ResultException with a fixed user message. SetHyperlinkOnClipboard places HTML,
 * plain-text and RTF forms of a link on the clipboard together.
 */
using System;
using System.Collections.Specialized;
using Bradefen.Interfaces.BL;
using mdl = System.Drawing;
using wf = System.Windows.Forms;
using ww = System.Windows;

namespace Bradefen.Controls.Common
{
    public static class ClipboardUtils
    {
        /// <summary>
        /// Raised with a null sender, because the class is static, just before the ResultException
        /// is thrown. Handlers receive the original exception and the name of the public method
        /// that failed.
        /// </summary>
        public static event EventHandler<ClipboardExceptionEventArgs> ExceptionThrown;

        public static void SetData(string name, object data)
        {
            HandleErrors(() => ww.Clipboard.SetData(name, data));
        }

        public static bool ContainsData(string name)
        {
            return HandleErrors(() => ww.Clipboard.ContainsData(name));
        }

        public static object GetData(string name)
        {
            return HandleErrors(() => ww.Clipboard.GetData(name));
        }

        public static bool ContainsFileDropList()
        {
            return HandleErrors(() => wf.Clipboard.ContainsFileDropList());
        }

        public static StringCollection GetFileDropList()
        {
            return HandleErrors(() => wf.Clipboard.GetFileDropList());
        }

        public static bool ContainsImage()
        {
            return HandleErrors(() => wf.Clipboard.ContainsImage());
        }

        public static mdl.Image GetImage()
        {
            return HandleErrors(() => wf.Clipboard.GetImage());
        }

        public static bool ContainsText(ww.TextDataFormat format = ww.TextDataFormat.UnicodeText)
        {
            return HandleErrors(() => ww.Clipboard.ContainsText(format));
        }

        public static void SetText(string text, ww.TextDataFormat format = ww.TextDataFormat.UnicodeText)
        {
            HandleErrors(() => {
                // Unicode text is set by passing the bare string to SetDataObject. Every other
                // format goes through SetText with that format.
                if (format == ww.TextDataFormat.UnicodeText)
                {
                    ww.Clipboard.SetDataObject(text);
                }
                else
                {
                    ww.Clipboard.SetText(text, format);
                }
            });
        }

        public static void Clear()
        {
            HandleErrors(() => ww.Clipboard.Clear());
        }

        public static string GetText(ww.TextDataFormat format = ww.TextDataFormat.UnicodeText)
        {
            return HandleErrors(() => ww.Clipboard.GetText(format));
        }

        /// <summary>
        /// Passes name on explicitly, so the generic overload records the caller's name, such as
        /// "Clear", instead of "HandleErrors".
        /// </summary>
        private static void HandleErrors(Action action, [System.Runtime.CompilerServices.CallerMemberName] string name = "")
        {
            HandleErrors<object>(() => {
                action();
                return null;
            }, name);
        }

        /// <summary>
        /// CallerMemberName fills name with the public wrapper that called in, for example
        /// "GetImage". Any exception becomes the same ResultException, and the original exception
        /// reaches only ExceptionThrown subscribers.
        /// </summary>
        private static T HandleErrors<T>(Func<T> action, [System.Runtime.CompilerServices.CallerMemberName] string name = "")
        {
            try
            {
                return action();
            }
            catch (Exception ex)
            {
                string msg = "Die Zwischenablage wird gerade von einer anderen Anwendung blockiert und ist deswegen nicht verfügbar." + Environment.NewLine + "Bitte versuchen Sie es erneut.";
                ExceptionThrown?.Invoke(null, new ClipboardExceptionEventArgs(ex, name));
                throw new ResultException(msg, DefaultMessageCodes.ErrorMessage);
            }
        }

        /// <summary>
        /// Funktion fuegt Hyperlink die Zwischenablage hinzu
        /// </summary>
        public static void SetHyperlinkOnClipboard(string link, string description)
        {
            HandleErrors(() => {
                // The placeholder offsets in this header are replaced with byte offsets below, and
                // link and description are inserted into the HTML unescaped.
                const string htmlProlog =
                    "Version:0.9\r\n" +
                    "StartHTML:<<<<<<<1\r\n" +
                    "EndHTML:<<<<<<<2\r\n" +
                    "StartFragment:<<<<<<<3\r\n" +
                    "EndFragment:<<<<<<<4\r\n" +
                    "SourceURL: {0}\r\n" +
                    "<html>\r\n<body>\r\n" +
                    "<!--StartFragment-->\r\n" +
                    "<a href='{0}'>{1}</a>\r\n" +
                    "<!--EndFragment-->\r\n" +
                    "</body>\r\n" +
                    "</html>";
                string html = string.Format(htmlProlog, link, description);
                var utf8 = System.Text.Encoding.UTF8;
                // The offsets are UTF-8 byte counts, not character indices, so non-ASCII
                // characters in the link or description make them larger. StartHTML covers the
                // header up to "<html>", and StartFragment points just past the start marker.
                int startHtml = utf8.GetByteCount(html.Substring(0, html.IndexOf("<html>", StringComparison.Ordinal)));
                int startFragment = utf8.GetByteCount(html.Substring(0, html.IndexOf("<!--StartFragment-->", StringComparison.Ordinal) + "<!--StartFragment-->".Length));
                int endFragment = utf8.GetByteCount(html.Substring(0, html.LastIndexOf("<!--EndFragment-->", StringComparison.Ordinal)));
                int endHtml = utf8.GetByteCount(html);
                // Each placeholder is eight characters and D8 writes eight digits, so 123 becomes
                // "00000123". As long as each value fits in eight digits, the offsets counted
                // before the replacement stay correct after it.
                html = html.Replace("<<<<<<<1", startHtml.ToString("D8")).Replace("<<<<<<<2", endHtml.ToString("D8"))
                    .Replace("<<<<<<<3", startFragment.ToString("D8")).Replace("<<<<<<<4", endFragment.ToString("D8"));

                // The RTF form is built from the link text alone and then passed through
                // CreateHyperlinks together with the link.
                string rtf = TaldaLia.Bradefen.Controls.PositionGrid.ViewModels.TextHelper.PlainToRtf(link);
                rtf = TaldaLia.Bradefen.Controls.PositionGrid.ViewModels.TextHelper.CreateHyperlinks(rtf, link);

                var dataObj = new ww.DataObject();
                dataObj.SetText(html, ww.TextDataFormat.Html);
                // A plain-text paste yields the description, not the link.
                dataObj.SetText(description);
                dataObj.SetText(rtf, ww.TextDataFormat.Rtf);

                // Passing true keeps the data on the clipboard after the application exits.
                ww.Clipboard.SetDataObject(dataObj, true);
            });
        }
    }

    /// <summary>
    /// Carries the exception caught by HandleErrors and the calling method's name to
    /// ExceptionThrown handlers.
    /// </summary>
    public class ClipboardExceptionEventArgs : EventArgs
    {
        public Exception Exception { get; }
        public string ActionName { get; }

        public ClipboardExceptionEventArgs(Exception e, string actionName)
        {
            Exception = e;
            ActionName = actionName;
        }
    }
}
