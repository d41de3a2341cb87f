using Bradefen.Interfaces.Administration.Connections;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Contract for logins to the back-end web service. The ticket calls return a named tuple of
    /// login type and ticket string, which is why the project needs System.ValueTuple on .NET
    /// Framework 4.6.2. IsUserPasswordValid passes its check as a raw string, and only the Result
    /// reports the outcome.
    /// </summary>
    public interface IAuthenticationService
    {
        /// <summary>
        /// Service call wrapper to get a web login ticket
        /// </summary>
        /// <param name="connectionSettings">The connection settings for the webservice call</param>
        /// <returns>Returns a result object that containes if the request was successfull, the error code of occured, the generated ticket and the type of ticket it is</returns>
        Task<Result<(WebLoginType LoginType, string TcpConnectionWebTicket)>> GetAuthenticationTicket(ConnectionSettings connectionSettings);

        /// <summary>
        /// Service call wrapper to get the web service version
        /// </summary>
        /// <returns></returns>
        Task<Result<string>> GetWebServiceVersion();
        /// <summary>
        /// Service call wrapper to get a web login ticket
        /// </summary>
        /// <returns>Returns true if the login is possible</returns>
        Task<Result<(WebLoginType LoginType, string TcpConnectionWebTicket)>> CanConnectToWebServiceWithCredentialsAsync(ConnectionSettings connectionSettings);

        /// <summary>
        /// Makes a service call to check if a password for a user is correct
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<Result> IsUserPasswordValid(string request);

        /// <summary>
        /// Service call wrapper to check if the user has two factor authentication enabled.
        /// </summary>
        /// <returns>Returns a result object that containes if the request was successfull, the error code of occured, the generated ticket and the type of ticket it is</returns>
        Task<Result<bool>> IsUserUsingTwoFactorAuthentication(int employeeI3d);
    }
}
