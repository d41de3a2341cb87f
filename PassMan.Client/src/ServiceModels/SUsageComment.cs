/*
 * Optional usage comment sent as the body of sync, password, and delete requests.
 */
namespace PassMan.Client.ServiceModels
{
	public class SUsageComment
    {
        public string Comment { get; set; }
    }
}
