/*
 * Abstract base holding the fields every credential group wire format shares. Subclasses hide
 * Children and Credentials with typed lists.
 */
using System;
using System.Collections.Generic;

namespace PassMan.Client.ServiceModels
{    
    public abstract class CredentialGroupServiceModel
    {
        public Guid Id;
        public string Name;
        public Guid ParentId;
        public string Notes;

        public DateTimeOffset Created;
        public DateTimeOffset Modified;
        public DateTimeOffset? Expires;

        public List<CredentialGroupServiceModel> Children;
        public List<CredentialServiceModel> Credentials;
        public string UsageComment;
    }
}
