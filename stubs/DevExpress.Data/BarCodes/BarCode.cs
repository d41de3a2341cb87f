// Stand-in for DevExpress.BarCodes.BarCode and its options (DevExpress v22.1): the settings of a bar code (symbology,
// data, colours, sizes). No bar code renderer exists here; the settings are kept as given.
using System.Drawing;

namespace DevExpress.BarCodes
{
    public enum Symbology
    {
        Code128 = 0,
        QRCode = 1
    }

    public enum QRCodeErrorLevel
    {
        L = 0,
        M = 1,
        Q = 2,
        H = 3
    }

    public enum QRCodeCompactionMode
    {
        AlphaNumeric = 0,
        Numeric = 1,
        Byte = 2
    }

    public class QRCodeOptions
    {
        public QRCodeCompactionMode CompactionMode { get; set; } = QRCodeCompactionMode.AlphaNumeric;

        public QRCodeErrorLevel ErrorLevel { get; set; } = QRCodeErrorLevel.L;

        public bool ShowCodeText { get; set; } = true;
    }

    public class BarCodeOptions
    {
        public QRCodeOptions QRCode { get; } = new QRCodeOptions();
    }

    public class BarCode
    {
        public Symbology Symbology { get; set; }

        public string CodeText { get; set; }

        public byte[] CodeBinaryData { get; set; }

        public Color BackColor { get; set; } = Color.White;

        public Color ForeColor { get; set; } = Color.Black;

        public float RotationAngle { get; set; }

        public float DpiX { get; set; } = 96;

        public float DpiY { get; set; } = 96;

        public double Module { get; set; } = 1;

        public BarCodeOptions Options { get; } = new BarCodeOptions();
    }
}
