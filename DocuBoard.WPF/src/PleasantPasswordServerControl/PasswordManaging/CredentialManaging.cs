/*
 * Static helpers that build PassMan credential and credential-group objects, send them to the
 * server through a PassManClient and hand the same local objects back. The detailed add methods
 * return null before any server call when an id is empty, the client is null or the name is empty.
 * Password lookups turn any failure into a localized message string instead of throwing.
 */
using DocuBoard.WPF.Views.PleasantPasswordServerControl.UI;
using PassMan.Client;
using PassMan.Client.ServiceModels;
using System;
using System.Collections.Generic;
using System.Security;

namespace DocuBoard.WPF.Views.PleasantPasswordServerControl.PasswordManaging
{
    public class CredentialManaging
    {
        /// <summary>
        /// Creates a placeholder entry with a fresh Guid and the localized default name; unlike the
        /// other add methods it checks no arguments before calling the client.
        /// </summary>
        public static SCredential AddCredential(Guid groupGuid, PassManClient client)
        {
            var credential = new SCredential
            {
                GroupId = groupGuid,
                Id = Guid.NewGuid(),
                Created = DateTimeOffset.Now,
                Modified = DateTimeOffset.Now,
                Name = Localize.CredentialManaging_AddCredential_New_crazy_Credential
            };
            client.AddCredential(credential);
            return credential;
        }

        public static SCredentialGroup AddCredentialGroup(Guid parentGuid, PassManClient client, string name,
            string notes)
        {
            if (parentGuid == Guid.Empty || client == null || string.IsNullOrEmpty(name))
                return null;

            var group = new SCredentialGroup
            {
                ParentId = parentGuid,
                Created = DateTimeOffset.Now,
                Modified = DateTimeOffset.Now,
                Name = name,
                Id = Guid.NewGuid(),
                Notes = notes
            };
            client.AddCredentialGroup(group);
            return group;
        }

        public static SCredential AddCredential(Guid credentialGuid, PassManClient client, Guid groupid, string name,
            string username,
            string password,
            string url, string notes)
        {
            if (credentialGuid == Guid.Empty || client == null || groupid == Guid.Empty || string.IsNullOrEmpty(name))
                return null;

            // Optional text fields go from null to empty strings, while name must already be
            // non-empty; the caller-supplied credentialGuid becomes the entry's Id.
            if (password == null)
                password = string.Empty;
            if (username == null)
                username = string.Empty;
            if (url == null)
                url = string.Empty;

            if (notes == null)
                notes = string.Empty;

            // Like the placeholder overload, this object takes its Id from credentialGuid and
            // sets Created to now.
            var credential = new SCredential
            {
                GroupId = groupid,
                Id = credentialGuid,
                Created = DateTimeOffset.Now,
                Name = name,
                Username = username,
                Password = password,
                Url = url,
                Notes = notes,
                Modified = DateTimeOffset.Now
            };
            client.AddCredential(credential);
            return credential;
        }

        /// <summary>
        /// Returns the instance it was given; Modified is not changed here.
        /// </summary>
        public static SCredential UpdateCredential(SCredential credential, PassManClient client)
        {
            client.UpdateCredential(credential);
            return credential;
        }

        public static string GetPassword(Guid credentialGuid, PassManClient client)
        {
            try
            {
                return client.GetCredentialPassword(credentialGuid);
            }
            catch
            {
                return Localize.CredentialManaging_GetPassword_Fehler_bei_der_Abfrage_des_Passworts;
            }
        }

        public static void AddPasswordsToCredentials(List<UICredential> credentials, PassManClient client)
        {
            if (credentials == null)
                return;
            // One server request is made per credential, in sequence; a failed lookup writes the
            // error text into that credential's Password and the loop goes on with the rest.
            foreach (var cred in credentials)
                cred.Password = GetPassword(cred.Id, client);
        }
    }
}
