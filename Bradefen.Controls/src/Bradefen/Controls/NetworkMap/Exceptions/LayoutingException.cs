using System;

namespace Bradefen.Controls.NetworkMap.Exceptions
{
    /// <summary>
    /// A network map layout could not be built from the inventoried data; the message says why and
    /// what the user can do.
    /// </summary>
    public class LayoutingException : Exception
    {
        public LayoutingException(string message) : base(message)
        {
        }
    }
}
