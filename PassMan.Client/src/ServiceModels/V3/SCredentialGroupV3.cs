/*
 * Group form whose custom fields hold byte arrays instead of strings. It hides Children and
 * Credentials with lists of the matching V3 types.
 */
using System.Collections.Generic;

namespace PassMan.Client.ServiceModels.V3
{
    public class SCredentialGroupV3 : CredentialGroupServiceModel
    {
        /// <summary>
        /// A dictionary of custom fields that the user will be able to modify.
        /// </summary>
        public Dictionary<string, byte[]> CustomUserFields;

        /// <summary>
        /// A dictionary of custom fields that the user will not be able to
        /// modify.  The application may use these fields to store passwords
        /// or other data.
        /// </summary>
        public Dictionary<string, byte[]> CustomApplicationFields;

        /// <summary>
        /// Typed child groups hiding the base list; the base field stays unset.
        /// </summary>
        public new List<SCredentialGroupV3> Children;

        public new List<SCredentialV3> Credentials;

        /// <summary>
        /// Only the custom field maps are created. Child lists stay null unless supplied.
        /// </summary>
        public SCredentialGroupV3()
            : base()
        {
            CustomUserFields = new Dictionary<string, byte[]>();
            CustomApplicationFields = new Dictionary<string, byte[]>();
        }
    }

}
