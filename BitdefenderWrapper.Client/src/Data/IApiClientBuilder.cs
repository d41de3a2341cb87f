/*
 * Describes a builder that checks an API key's state and builds a BitdefenderApiClient.
 */
using System.Threading.Tasks;

namespace BitdefenderWrapper.Client.Data
{
	public interface IApiClientBuilder
	{
		Task<APIKeyState> ValidateState();

		BitdefenderApiClient Build();
	}
}
