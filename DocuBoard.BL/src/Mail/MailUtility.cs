/*
 * Saves a MailMessage as an .eml file without reflection. ToEmlStream has an SmtpClient drop the
 * message into a fresh pickup folder and then copies the resulting file into the target stream.
 * SaveMailMessage first empties the target's folder of all files, including those in subfolders,
 * then writes an optional X-Unsent header followed by that stream.
 */
using DevExpress.Mvvm.Native;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;

namespace DocuBoard.BL.Mail
{
    public static class MailUtility
    {
        public static void SaveMailMessage(this MailMessage msg, string filePath, bool saveAsNewMail = false)
        {
            // filePath must contain a backslash. With none, p is -1 and Substring throws. For
            // example, C:\Out\a.eml gives folderPath C:\Out.
            var p = filePath.LastIndexOf("\\");
            var folderPath = filePath.Substring(0, p); //This is your Folder Path
            if (Directory.Exists(folderPath))
            {
                // Every file in the folder and its subfolders is deleted before writing, so only
                // the new .eml is left among the files there.
                DeleteFilesInDirectoryRecursive(folderPath);
            }
            else
            {
                Directory.CreateDirectory(folderPath); //Create directory if it is not exists
            }

            using (var stream = new FileStream(filePath, FileMode.Create))
            {
                if (saveAsNewMail)
                {
                    var binaryWriter = new BinaryWriter(stream);
                    //Write unsent header. Allows for later edit via e.g. Outlook or Thunderbird
                    binaryWriter.Write(System.Text.Encoding.UTF8.GetBytes("X-Unsent: 1" + System.Environment.NewLine));
                }
                ToEmlStream(msg, stream);
            }
        }

        public static void ToEmlStream(this MailMessage msg, Stream str)
        {
            using (SmtpClient client = new SmtpClient())
            {
                // A new GUID folder under LocalApplicationData\Mail\Email ensures the pickup
                // directory holds exactly this message's file, which the Single call below
                // requires.
                Guid guid = Guid.NewGuid();
                string fullPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/Mail";
                string fileFolderName = Path.Combine(fullPath, "Email");
                fileFolderName = Path.Combine(fileFolderName, guid.ToString());
                if (!Directory.Exists(fileFolderName))
                {
                    Directory.CreateDirectory(fileFolderName);
                }
                client.UseDefaultCredentials = true;
                // SpecifiedPickupDirectory makes Send write the message as a file into the folder
                // instead of contacting any server.
                client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                client.PickupDirectoryLocation = fileFolderName;
                client.Send(msg);

                // Single throws if the folder holds no file or more than one.
                string filePath = Directory.GetFiles(fileFolderName).Single();

                using (var fileStream = new FileStream(filePath, FileMode.Open))
                {
                    fileStream.CopyTo(str);
                }
            }
        }

        static void DeleteFilesInDirectoryRecursive(string directory)
        {
            string[] files = Directory.GetFiles(directory);
            // Only files are removed. Subdirectories are walked but stay in place, empty.
            files.ForEach(File.Delete);

            string[] dirs = Directory.GetDirectories(directory);
            dirs.ForEach(DeleteFilesInDirectoryRecursive);
        }
    }
}
