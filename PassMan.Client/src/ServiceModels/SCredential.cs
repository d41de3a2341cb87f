/*
 * Credential as exchanged with the server. It adds string custom field maps, attachments, tags,
 * access flags and comment prompts to the base fields.
 */
using System.Collections.Generic;

namespace PassMan.Client.ServiceModels
{
    public class SCredential : CredentialServiceModel
    {
        /// <summary>
        /// A dictionary of custom fields that the user will be able to modify.
        /// </summary>
        public Dictionary<string, string> CustomUserFields;
        
        /// <summary>
        /// A dictionary of custom fields that the user will not be able to
        /// modify.  The application may use these fields to store passwords
        /// or other data.
        /// </summary>
        public Dictionary<string, string> CustomApplicationFields;

        public List<SAttachment> Attachments;

        public List<STag> Tags;

        /// <summary>
        /// Access flags come from the server's reply.
        /// </summary>
        public bool HasModifyEntriesAccess;

        public bool HasViewEntryContentsAccess;

		public SCommentPrompt CommentPrompts;

		/// <summary>
		/// Creates empty collections and default prompts, so callers can add to them without null
		/// checks. If the JSON omits a field, the empty default stays in place.
		/// </summary>
		public SCredential()
        {
            CustomUserFields = new Dictionary<string, string>();
            CustomApplicationFields = new Dictionary<string, string>();
            Attachments = new List<SAttachment>();
            Tags = new List<STag>();
			CommentPrompts = new SCommentPrompt();
        }
    }
}
