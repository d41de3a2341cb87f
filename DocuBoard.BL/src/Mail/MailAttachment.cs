namespace DocuBoard.BL.Mail
{
    public static class MailAttachment
    {
        /// <summary>
        /// The marker that names of attachments saved from mails end with.
        /// </summary>
        public const string FileExtension = ".mailattachment";

        /// <summary>
        /// Characters not allowed in a file name.
        /// </summary>
        public const string FilenameRegExp = "[\\\\/:*?\"<>|]";
    }
}
