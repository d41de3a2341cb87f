using System.Windows.Forms;

namespace Bradefen.Controls.PasswordManager
{
    /// <summary>
    /// Types text into the window that has the keyboard focus, as if it were typed on the keyboard.
    /// </summary>
    public static class AutoType
    {
        public static void Text(string text)
        {
            if (string.IsNullOrEmpty(text))
                return;

            // SendKeys treats + ^ % ~ ( ) { } [ ] as commands; each is sent as a literal in braces.
            var escaped = new System.Text.StringBuilder();
            foreach (var character in text)
            {
                if ("+^%~(){}[]".IndexOf(character) >= 0)
                    escaped.Append('{').Append(character).Append('}');
                else
                    escaped.Append(character);
            }

            SendKeys.SendWait(escaped.ToString());
        }
    }
}
