/*
 * Request body for IsCommentRequired, naming the action to check.
 */
namespace PassMan.Client.ServiceModels
{
    public class SCommentAction
    {
        public string ActionName { get; set; }
    }
}
