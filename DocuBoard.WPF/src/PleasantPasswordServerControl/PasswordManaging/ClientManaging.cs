/*
 * Wraps a password-server client: Initialize builds it from host, port and credentials over plain
 * http and probes the connection by fetching server info, recording failure in IsConnectionFailed
 * and ConnectionFailedMessage. Instance methods go through the stored Client, while static
 * overloads take an explicit client, and some of those return null or an empty list instead of
 * throwing. Name and note lookups load UiCredentialGroup trees and return the first matching
 * child's Id, or Guid.Empty when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using DocuBoard.WPF.Views.PleasantPasswordServerControl.UI;
using PassMan.Client;
using PassMan.Client.ServiceModels;

namespace DocuBoard.WPF.Views.PleasantPasswordServerControl.PasswordManaging
{
    public class ClientManaging
    {
        public const string Oauthurl = "/OAuth2/Token";
        public const string RestServiceUrl = "/api/v6/rest/";
        public PassManClient Client;
        public SAboutServer Server;

        public ClientManaging(string serveradress, int port, string username, SecureString password)
        {
            Initialize(serveradress, port, username, password);
        }

        public bool IsConnectionFailed { get; set; }
        public string ConnectionFailedMessage { get; set; }

        public void Initialize(string serverAddress, int port, string username, SecureString password)
        {
            // A client is only built when both username and password are given. Otherwise any
            // Client from an earlier Initialize call stays in place.
            if (username != null && password != null)
            {
                Client = new PassManClient("http://" + serverAddress + ":" + port + "/OAuth2/Token",
                "http://" + serverAddress + ":" + port + "/api/v6/rest/", username, password, null, null);
            }

            // With no client, the method returns and leaves IsConnectionFailed and the message as
            // they were.
            if (Client == null)
            {
                return;
            }

            // The header is set up before the first server request.
            Client.InitHeader();
            try
            {
                // Fetching server info serves as the connection test, so any exception from it
                // counts as a failed connection.
                Server = GetServer();
                IsConnectionFailed = false;
                ConnectionFailedMessage = null;
            }
            catch (Exception e)
            {
                // On failure the client is dropped and the exception text is kept for display.
                Client = null;
                IsConnectionFailed = true;
                ConnectionFailedMessage = e.Message;
            }
        }

        public SAboutServer GetServer()
        {
            return Client.GetServerInfo();
        }

        public Guid GetRootGuid()
        {
            return Client.GetRootCredentialGroupId();
        }

        public SCredentialGroup GetCredentialGroup(Guid id)
        {
            return Client.GetCredentialGroup(id);
        }

        /// <summary>
        /// Unlike the static overload, any exception from the group lookup reaches the caller here.
        /// </summary>
        public List<SCredential> GetCredentials(Guid id)
        {
            return GetCredentialGroup(id).Credentials;
        }

        public List<SCredentialGroup> GetCredentialChilrenGroups(Guid id)
        {
            return GetCredentialGroup(id).Children;
        }

        public static SAboutServer GetServer(PassManClient client)
        {
            return client.GetServerInfo();
        }

        public string GetCredentialPassword(Guid id, string usageComment = null)
        {
            return Client.GetCredentialPassword(id, usageComment);
        }

        public static async Task<Guid> GetRootGuid(PassManClient client, string rootFolderName)
        {
            // A null name or a single backslash both mean the root group itself.
            if (rootFolderName == null || rootFolderName == "\\")
            {
                return client.GetRootCredentialGroupId();
            }

            // Only direct children of the root are searched, so a nested folder name yields
            // Guid.Empty.
            Guid rootGuid = await GetGuidToName(rootFolderName, client);
            return rootGuid;
        }

        public static SCredentialGroup GetCredentialGroup(Guid id, PassManClient client)
        {
            // Any lookup failure becomes null, which the callers below turn into null credentials
            // or an empty child list.
            try
            {
                return client.GetCredentialGroup(id);
            }
            catch
            {
                return null;
            }
        }

        public static IEnumerable<SCredential> GetCredentials(Guid id, PassManClient client)
        {
            return GetCredentialGroup(id, client)?.Credentials;
        }

        public static List<SCredentialGroup> GetCredentialChilrenGroups(Guid id, PassManClient client)
        {
            return GetCredentialGroup(id, client)?.Children ?? new List<SCredentialGroup>();
        }

        public static async Task<Guid> GetGuidToName(string name, PassManClient client)
        {
            var rootGroup = new UiCredentialGroup(client, client.GetRootCredentialGroupId(), null);
            await rootGroup.LoadData();
            var children = rootGroup.Childs;
            // The comparison is exact and case-sensitive, and the loop returns on the first match,
            // so of two equally named children only the first in load order is found.
            var matchingChildren = children.Where(child => child.Name == name);
            foreach (var uiCredentialGroup in matchingChildren)
            {
                return uiCredentialGroup.Id;
            }

            return Guid.Empty;
        }

        public static async Task<Guid> GetChildGuidFromName(string name, UiCredentialGroup credentialGroup)
        {
            await credentialGroup.LoadData();
            var children = credentialGroup.Childs;
            // A child matches on an exact name or on notes containing the text. For example, name
            // "Mail" matches notes "Shared Mail". Only direct children are checked.
            var matchingChildren = children.Where(child => child.Name == name || child?.Notes?.Contains(name) == true);
            foreach (var uiCredentialGroup in matchingChildren)
            {
                return uiCredentialGroup.Id;
            }

            return Guid.Empty;
        }

        public static async Task<Guid> GetChildGuidFromNote(string note, UiCredentialGroup credentialGroup)
        {
            await credentialGroup.LoadData();
            var children = credentialGroup.Childs;
            // The direct children are tested first. Only after that does the search go depth-first
            // into each child in order, reloading every group it visits.
            var matchingChildren = children.Where(child => child.Notes == note || child?.Notes?.Contains(note) == true);
            foreach (var uiCredentialGroup in matchingChildren)
            {
                return uiCredentialGroup.Id;
            }

            foreach (UiCredentialGroup child in children)
            {
                var guidFromChild = await GetChildGuidFromNote(note, child);
                // Guid.Empty marks "not found in this subtree", so the search moves on to the next
                // sibling.
                if (guidFromChild != Guid.Empty)
                {
                    return guidFromChild;
                }
            }

            return Guid.Empty;
        }
    }
}
