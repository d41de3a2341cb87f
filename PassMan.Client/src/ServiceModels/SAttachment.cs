/*
 * File attached to a credential. Json.NET writes FileData as a base64 string.
 */
using System;

namespace PassMan.Client.ServiceModels
{
    public class SAttachment
    {
        public Guid CredentialObjectId { get; set; }
        public string FileName { get; set; }
        public byte[] FileData { get; set; }
    }
}
