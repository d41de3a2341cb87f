namespace Bradefen.Controls.FileViewer
{
    /// <summary>
    /// One file attached to an e-mail.
    /// </summary>
    public class EmailFileAttachment
    {
        public EmailFileAttachment(string fileName, byte[] data)
        {
            FileName = fileName;
            Data = data;
        }

        public string FileName { get; }

        public byte[] Data { get; }
    }
}
