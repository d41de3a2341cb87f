/*
 * Offers three directions, Right, Left and Down. Right is the default value, 0.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Bradefen.Controls.PdfScanning.Config
{
    public enum RelativeDirection
    {
        Right,
        Left,
        Down
    }
}
