/*
 * Abstract base holding the fields every credential wire format shares. The subclasses add custom
 * field maps and access flags.
 */
using System;

namespace PassMan.Client.ServiceModels
{
    public abstract class CredentialServiceModel
    {
        public Guid Id;
        public string Name;
        public string Username;
        public string Password;
        public string Url;
        public string Notes;
        public Guid GroupId;

        public DateTimeOffset Created;
        public DateTimeOffset Modified;
        public DateTimeOffset? Expires;

        public string UsageComment;
    }
}
