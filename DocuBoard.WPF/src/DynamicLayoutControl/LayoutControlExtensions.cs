using DevExpress.Xpf.LayoutControl;
using System.IO;
using System.Xml;

namespace DocuBoard.WPF.Views.DynamicLayoutControl
{
    /// <summary>
    /// Provides byte-array serialization helpers for <see cref="LayoutControl"/>.
    /// </summary>
    public static class LayoutControlExtensions
    {
        /// <summary>
        /// Serializes the current layout of <paramref name="layoutControl"/>
        /// to an XML byte array using <see cref="LayoutControlBase.WriteToXML"/>.
        /// </summary>
        public static byte[] WriteLayoutToByteArray(this LayoutControl layoutControl)
        {
            using MemoryStream xmlMemoryStream = new MemoryStream();
            // The XmlWriter is disposed before ToArray so buffered output is flushed into the
            // stream.
            using (XmlWriter xmlFile = XmlWriter.Create(xmlMemoryStream))
            {
                layoutControl.WriteToXML(xmlFile);
            }
            return xmlMemoryStream.ToArray();
        }

        /// <summary>
        /// Restores a layout previously serialized by <see cref="WriteLayoutToByteArray"/>
        /// into <paramref name="layoutControl"/>.
        ///
        /// Failures — typically stale or malformed persisted data — are intentionally
        /// swallowed: a layout restore never needs to be fatal to the application.
        /// </summary>
        public static void ReadLayoutFromByteArray(this LayoutControl layoutControl, byte[] layout)
        {
            // Every exception is swallowed, so a partial restore can leave the layout half applied
            // without any signal.
            try
            {
                using MemoryStream xmlStream = new MemoryStream(layout);
                using XmlReader xmlFile = XmlReader.Create(xmlStream);
                layoutControl.ReadFromXML(xmlFile);
            }
            catch
            {
                // Stale or corrupt persisted layout: skip restoring it and keep the control usable.
            }
        }
    }
}
