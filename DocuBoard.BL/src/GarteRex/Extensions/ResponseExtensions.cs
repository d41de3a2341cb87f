using System.Collections.Generic;
using System.Linq;
using DocuBoard.Common.Helper;
using GarteRex.WebServices.Core.Messages;

namespace DocuBoard.BL.GarteRex.Extensions
{
    /// <summary>
    /// Maps portal responses to Result. Failed keeps the service's own message, NotAvailable gets
    /// the localized resource text, and every other status counts as success.
    /// </summary>
    public static class ResponseExtensions
    {
        /// <summary>
        /// Wandelt ein Response-Objekt in ein Result-Objekt um
        /// </summary>
        /// <param name="response">Eine Response</param>
        /// <returns>Result</returns>
        public static Result ToResult(this Response response)
        {
            if (response.Status == StatusCode.Failed)
            {
                return Result.AsError(response.Message);
            }

            if (response.Status == StatusCode.NotAvailable)
            {
                return Result.AsError(DocuBoard.Common.Properties.Resources.PortalWebServiceNotAvailable);
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Wandelt eine Response mit Liste im Response-Element in ein Result-Objekt um
        /// </summary>
        /// <typeparam name="T">Datentyp des Response-Objekts</typeparam>
        /// <param name="response">Ein Response-Objekt mit Liste im Response-Element</param>
        /// <returns>Ergebnis der Antwort der Methode</returns>
        public static Result<List<T>> ToResult<T>(this Response<T> response)
        {
            if (response.Status == StatusCode.Failed)
            {
                return Result<List<T>>.AsError(response.Message);
            }

            if (response.Status == StatusCode.NotAvailable)
            {
                return Result<List<T>>.AsError(DocuBoard.Common.Properties.Resources.PortalWebServiceNotAvailable);
            }

            // The response content is passed on as the success value.
            return Result<List<T>>.AsSuccess(response.Result);
        }

        /// <summary>
        /// Wandelt ein Response mit einem Objekt in ein Result-Objekt um
        /// </summary>
        /// <typeparam name="T">Datentyp des Response-Objekts</typeparam>
        /// <param name="response">Ein Response-Objekt mit einem einzelnen Response-Objekt</param>
        /// <returns>Ergebnis der Antwort der Methode</returns>
        public static Result<T> ToSingleResult<T>(this Response<T> response)
        {
            if (response.Status == StatusCode.Failed)
            {
                return Result<T>.AsError(response.Message);
            }

            if (response.Status == StatusCode.NotAvailable)
            {
                return Result<T>.AsError(DocuBoard.Common.Properties.Resources.PortalWebServiceNotAvailable);
            }

            // Only the first element is kept. An empty list yields default(T), for example null
            // for a class, and is still reported as success.
            return Result<T>.AsSuccess(response.Result.FirstOrDefault());
        }
    }
}
