using System;
using System.Globalization;

namespace DocuBoard.Common.Converter
{
    /// <summary>
    /// Turns a size into text in a byte unit: the value is given in StartByteUnit and shown in ToByteUnit,
    /// or, without one, in the largest unit in which it is at least 1.
    /// </summary>
    public static class LongToBytesStringConverter
    {
        public enum ByteUnit
        {
            Byte,
            KB,
            MB,
            GB,
            TB,
            GigaBytes = GB
        }

        public enum OnlyByteUnit
        {
            Byte,
            KiloBytes,
            MB,
            Megabyte = MB
        }

        private static readonly string[] UnitNames = { "Byte", "KB", "MB", "GB", "TB" };

        public static string Convert(double value, OnlyByteUnit startByteUnit, ByteUnit? toByteUnit)
        {
            var bytes = value * Math.Pow(1024, (int)startByteUnit);
            var unit = toByteUnit.HasValue ? (int)toByteUnit.Value : 0;

            if (!toByteUnit.HasValue)
            {
                while (unit < UnitNames.Length - 1 && Math.Abs(bytes) >= Math.Pow(1024, unit + 1))
                {
                    unit++;
                }
            }

            return string.Format(CultureInfo.CurrentCulture, "{0:0.##} {1}", bytes / Math.Pow(1024, unit), UnitNames[unit]);
        }
    }
}
