/*
 * Flags telling which actions should prompt for a usage comment. Credentials and groups each carry
 * one, created by their constructors.
 */
namespace PassMan.Client.ServiceModels
{
	public class SCommentPrompt
	{
        /// <summary>
        /// Sets every flag to false, the same as the bool default. An object built from JSON
        /// without these fields therefore asks for no comments.
        /// </summary>
        public SCommentPrompt()
        {
            AskForCommentOnViewPassword = false;
            AskForCommentOnViewOffline = false;
            AskForCommentOnModifyEntries = false;
            AskForCommentOnMoveEntries = false;
            AskForCommentOnModifyFolders = false;
            AskForCommentOnMoveFolders = false;
		}

        public bool AskForCommentOnViewPassword;
        public bool AskForCommentOnViewOffline;
        public bool AskForCommentOnModifyEntries;
        public bool AskForCommentOnMoveEntries;
        public bool AskForCommentOnMoveFolders;
        public bool AskForCommentOnModifyFolders;
	}
}
