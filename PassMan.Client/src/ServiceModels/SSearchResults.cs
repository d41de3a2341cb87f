/*
 * Reply of Search, holding matching credentials and groups as separate sequences.
 */
using System.Collections.Generic;

namespace PassMan.Client.ServiceModels
{
    public class SSearchResults
    {
        public IEnumerable<SCredentialSearchResult> Credentials { get; set; }

        public IEnumerable<SCredentialGroupSearchResult> Groups { get; set; }
    }
}
