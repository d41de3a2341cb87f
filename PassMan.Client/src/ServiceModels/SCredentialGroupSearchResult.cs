/*
 * One group found by Search, with its full path as text.
 */
using System;

namespace PassMan.Client.ServiceModels
{
    public class SCredentialGroupSearchResult
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string FullPath { get; set; }
    }
}
