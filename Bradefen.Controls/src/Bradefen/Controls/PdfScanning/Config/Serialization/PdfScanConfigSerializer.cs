using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace Bradefen.Controls.PdfScanning.Config.Serialization
{
    /// <summary>
    /// A scan config as XML text, its strategy kept with its type.
    /// </summary>
    public class PdfScanConfigSerializer
    {
        private readonly DataContractSerializer _serializer = new DataContractSerializer(typeof(PdfScanConfig),
            new[] { typeof(FixedLocationPdfScanStrategy), typeof(RelativeToSearchTextPdfScanStrategy) });

        public string Serialize(PdfScanConfig config)
        {
            using (var stream = new MemoryStream())
            {
                _serializer.WriteObject(stream, config);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        public PdfScanConfig Deserialize(string xml)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                return (PdfScanConfig)_serializer.ReadObject(stream);
            }
        }
    }
}
