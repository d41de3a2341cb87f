using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using IDataObject = System.Windows.IDataObject;

namespace Bradefen.Controls.Common
{
    /// <summary>
    /// Reads files dragged out of Outlook (mails, attachments): GetData("FileGroupDescriptorW")
    /// gives their names, GetData("FileContents") one stream per file, in the same order. Other
    /// formats are read as from the wrapped data object.
    /// </summary>
    public class OutlookDataObject
    {
        private const int FileDescriptorSize = 592;
        private const int FileNameOffset = 72;
        private readonly IDataObject _data;

        public OutlookDataObject(IDataObject data)
        {
            _data = data;
        }

        public object GetData(string format)
        {
            switch (format)
            {
                case "FileGroupDescriptorW":
                    return GetFileNames();
                case "FileContents":
                    var names = GetFileNames();
                    if (names == null)
                        return null;
                    var contents = new MemoryStream[names.Length];
                    for (var i = 0; i < names.Length; i++)
                        contents[i] = GetFileContents(i);
                    return contents;
                default:
                    return _data.GetData(format);
            }
        }

        private string[] GetFileNames()
        {
            if (!(_data.GetData("FileGroupDescriptorW") is MemoryStream descriptor))
                return null;

            var bytes = descriptor.ToArray();
            var count = BitConverter.ToInt32(bytes, 0);
            var names = new string[count];
            for (var i = 0; i < count; i++)
            {
                var name = Encoding.Unicode.GetString(bytes, 4 + i * FileDescriptorSize + FileNameOffset, 520);
                names[i] = name.Substring(0, Math.Max(0, name.IndexOf('\0') < 0 ? name.Length : name.IndexOf('\0')));
            }

            return names;
        }

        /// <summary>
        /// The contents of the file at the index, read through the COM data object (stream or memory).
        /// </summary>
        private MemoryStream GetFileContents(int index)
        {
            var comData = (System.Runtime.InteropServices.ComTypes.IDataObject)_data;
            var format = new FORMATETC
            {
                cfFormat = (short)System.Windows.DataFormats.GetDataFormat("FileContents").Id,
                dwAspect = DVASPECT.DVASPECT_CONTENT,
                lindex = index,
                tymed = TYMED.TYMED_ISTREAM | TYMED.TYMED_HGLOBAL
            };
            comData.GetData(ref format, out STGMEDIUM medium);
            try
            {
                if (medium.tymed == TYMED.TYMED_ISTREAM)
                {
                    var stream = (IStream)Marshal.GetObjectForIUnknown(medium.unionmember);
                    stream.Stat(out var stat, 1);
                    var buffer = new byte[stat.cbSize];
                    stream.Read(buffer, buffer.Length, IntPtr.Zero);
                    Marshal.ReleaseComObject(stream);
                    return new MemoryStream(buffer);
                }

                var size = (int)GlobalSize(medium.unionmember);
                var pointer = GlobalLock(medium.unionmember);
                try
                {
                    var buffer = new byte[size];
                    Marshal.Copy(pointer, buffer, 0, size);
                    return new MemoryStream(buffer);
                }
                finally
                {
                    GlobalUnlock(medium.unionmember);
                }
            }
            finally
            {
                ReleaseStgMedium(ref medium);
            }
        }

        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalLock(IntPtr handle);

        [DllImport("kernel32.dll")]
        private static extern bool GlobalUnlock(IntPtr handle);

        [DllImport("kernel32.dll")]
        private static extern UIntPtr GlobalSize(IntPtr handle);

        [DllImport("ole32.dll")]
        private static extern void ReleaseStgMedium(ref STGMEDIUM medium);
    }
}
