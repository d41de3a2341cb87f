/*
 * One credential found by Search, with its group id and path; no password is included.
 */
using System;

namespace PassMan.Client.ServiceModels
{
    public class SCredentialSearchResult
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Username { get; set; }
        public string Url { get; set; }
        public string Notes { get; set; }
        public Guid GroupId { get; set; }
        public string Path { get; set; }
    }
}
