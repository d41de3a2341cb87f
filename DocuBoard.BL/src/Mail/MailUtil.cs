/*
 * Writes a MailMessage to an .eml file by driving the framework's internal MailWriter through
 * reflection. It can optionally place an X-Unsent header first, so mail clients open the file as
 * an editable draft.
 */
using System.IO;
using System.Net.Mail;
using System.Reflection;

namespace DocuBoard.BL.Mail
{
    /// <summary>
    /// Contains extension methods related to mails.
    /// </summary>
    public static class MailUtil
    {
        /// <summary>
        /// Save files in eml format
        /// </summary>
        /// <param name="message"></param>
        /// <param name="filename"></param>
        /// <param name="addUnsentHeader"></param>
        public static void Save(this MailMessage message, string filename,
            bool addUnsentHeader = true)
        {
            // FileMode.Create truncates any existing file, so the header and the message always
            // start at offset zero.
            using (var filestream = File.Open(filename, FileMode.Create))
            {
                if (addUnsentHeader)
                {
                    // BinaryWriter writes the header bytes straight through to filestream before
                    // the MailWriter is created, so the header comes before the message headers in
                    // the file.
                    var binaryWriter = new BinaryWriter(filestream);
                    //Write unsent header. Allows for later edit via e.g. Outlook or Thunderbird
                    binaryWriter.Write(System.Text.Encoding.UTF8.GetBytes("X-Unsent: 1" + System.Environment.NewLine));
                }

                var assembly = typeof(SmtpClient).Assembly;
                // This depends on the runtime containing an internal System.Net.Mail.MailWriter
                // type with a Stream constructor. If the type is absent, GetType returns null.
                var mailWriterType = assembly.GetType("System.Net.Mail.MailWriter");

                // Get reflection info for MailWriter contructor
                var mailWriterContructor = mailWriterType.GetConstructor(
                    BindingFlags.Instance | BindingFlags.NonPublic,
                    null,
                    new[] { typeof(Stream) },
                    null);

                // Construct MailWriter object with our FileStream
                var mailWriter = mailWriterContructor.Invoke(new object[] { filestream });

                // Get reflection info for Send() method on MailMessage
                var sendMethod = typeof(MailMessage).GetMethod(
                    "Send",
                    BindingFlags.Instance | BindingFlags.NonPublic);
                // This calls the internal MailMessage.Send with the writer and two true flags,
                // which serialises the message into filestream.
                sendMethod.Invoke(
                    message,
                    BindingFlags.Instance | BindingFlags.NonPublic,
                    null,
                    new[] { mailWriter, true, true },
                    null);

                // Finally get reflection info for Close() method on our MailWriter
                var closeMethod = mailWriter.GetType().GetMethod(
                    "Close",
                    BindingFlags.Instance | BindingFlags.NonPublic);
                // Closing the MailWriter flushes the remaining message content into the stream
                // before the using block disposes the file.
                closeMethod.Invoke(mailWriter, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { }, null);
            }
        }
    }
}
