/*
 * Tag name attached to a credential or group.
 */
namespace PassMan.Client.ServiceModels
{
	public class STag
    {
        public string Name { get; set; }
    }
}
