/*
 * Builds a JSON activation request from fixed portal settings plus the caller's code and e-mail,
 * posts it with an authorization header, and reads the JSON answer into an
 * ActivateDalrotiaByKeyResponse. Answers with a success status and answers with an HTTP error
 * status both go through ConvertResultTo, so an error body still yields a filled response object.
 * The result is an error whenever that object reports IsError. Failures that leave no readable
 * answer are returned as exception results, except failures while sending the body.
 */
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

using DocuBoard.Common.Helper;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using DocuBoard.DataObjects.Entities.Dalrotia;
using DocuBoard.Contracts.Dalrotia;
using System;

namespace DocuBoard.BL.Bradefen.Dalrotia
{
    using xa = DocuBoard.Resources.Strings;
    /// <summary>
    /// Sends an activation request to the portal and maps the JSON answer onto
    /// ActivateDalrotiaByKeyResponse, whether the portal answered with a success or an error status.
    /// </summary>
    public class DalrotiaActivationService : IDalrotiaActivationService
    {
        /// <summary>
        /// Aktiviert eine Dalrotia-Lizenz auf dem Antivirus-Portal per Aktivierungscode.
        /// </summary>
        /// <param name="activationCode"></param>
        /// <param name="activationEmail"></param>
        /// <returns></returns>
        public async Task<Result<ActivateDalrotiaByKeyResponse>> ActivateDalrotiaByKey(string activationCode, string activationEmail)
        {
            //Einstellungen
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(xa.DalrotiaActivationUri);
            webRequest.ContentType = xa.DalrotiaActivationContentType;
            webRequest.Method = xa.DalrotiaActivationMethod;
            // The header value is the configured prefix followed by the Base64 form of the
            // configured credential string, which is encoded with the runtime's default encoding
            // rather than UTF-8.
            webRequest.Headers[xa.DalrotiaActivationHeaderAuthorizationField] = xa.DalrotiaActivationHeaderAuthorizationPrefix + Convert.ToBase64String(Encoding.Default.GetBytes(xa.DalrotiaActivationAuthorization));

            //Daten die übergeben werden.
            JObject jsonObject = new JObject();
            jsonObject[xa.ServerDomain] = xa.DalrotiaActivationDomain;
            jsonObject[xa.ServerPartnerId] = xa.DalrotiaActivationPartnerId;
            jsonObject[xa.ServerCustomerId] = xa.DalrotiaActivationCustomerId;

            JObject keydata = new JObject();
            keydata.Add(xa.ServerCode, activationCode);
            keydata.Add(xa.ServerActivationEmail, activationEmail);

            jsonObject.Add(new JProperty(xa.ServerKeyData, keydata));

            string json = JsonConvert.SerializeObject(jsonObject);

            byte[] byteArray = Encoding.UTF8.GetBytes(json);
            // ContentLength must be set before the request stream is opened, and it must equal the
            // UTF-8 byte count written below, not json.Length, which counts characters.
            webRequest.ContentLength = byteArray.Length;

            // Opening and writing the request stream happens before the try, so a connection
            // failure here reaches the caller as an exception instead of a Result.
            using (Stream dataStream = await webRequest.GetRequestStreamAsync())
            {
                dataStream.Write(byteArray, 0, byteArray.Length);
            }

            try
            {
                using (WebResponse webResponse = await webRequest.GetResponseAsync())
                {
                    using (Stream stream = webResponse.GetResponseStream())
                    using (StreamReader streamReader = new StreamReader(stream))
                    {
                        JObject obj = JsonConvert.DeserializeObject<JObject>(streamReader.ReadToEnd());

                        return ConvertResultTo(obj);
                    }
                }
            }
            catch (WebException e) when (e.Response != null)
            {
                try
                {
                    using (Stream stream = e.Response.GetResponseStream())
                    using (StreamReader streamReader = new StreamReader(stream))
                    {
                        JObject obj = JsonConvert.DeserializeObject<JObject>(streamReader.ReadToEnd());

                        return ConvertResultTo(obj);
                    }
                }
                catch (Exception ex)
                {
                    return Result<ActivateDalrotiaByKeyResponse>.FromException(ex);
                }
            }
            catch (Exception e)
            {
                return Result<ActivateDalrotiaByKeyResponse>.FromException(e);
            }
        }

        

        /// <summary>
        /// Only the value of the answer's last top-level property is mapped: for {"x":1,"y":{...}}
        /// the fields of the object under y are read, and unknown field names fall to the default
        /// branch.
        /// </summary>
        private Result<ActivateDalrotiaByKeyResponse> ConvertResultTo(JObject response)
        {
            // ActivateDalrotiaByKey passes this null on to its caller unchanged.
            if (response == null || !response.HasValues || response.Last == null || !response.Last.HasValues)
            {
                //Bei leerer oder unvollständiger Antwort wird null zurückgegeben.
                return null;
            }

            JToken responseData = response.Last.First;

            ActivateDalrotiaByKeyResponse dalrotiaResponse = new ActivateDalrotiaByKeyResponse();

            // If that value is an array, its elements are not JProperty and the cast throws
            // InvalidCastException, which the catch blocks in ActivateDalrotiaByKey turn into an
            // exception result.
            foreach (JProperty item in responseData)
            {
                // Field names are lowered before matching, so any casing of a name in the answer
                // reaches the same case.
                switch (item.Name.ToLower())
                {
                    case xa.ServerStatus:
                        dalrotiaResponse.Status = item.Value?.ToString();
                        break;
                    case xa.ServerRuntime:
                        // Text that is not a whole number, such as "12.5", makes Convert.ToInt32
                        // throw FormatException, and values beyond int range throw
                        // OverflowException; both end as exception results in the caller.
                        dalrotiaResponse.Runtime = Convert.ToInt32(item.Value?.ToString() ?? xa.ZeroString);
                        break;
                    case xa.ServerUsers:
                        dalrotiaResponse.Users = Convert.ToInt32(item.Value?.ToString() ?? xa.ZeroString);
                        break;
                    case xa.ServerProductId:
                        dalrotiaResponse.ProductId = Convert.ToInt32(item.Value?.ToString() ?? xa.ZeroString);
                        break;
                    case xa.ServerProductName:
                        dalrotiaResponse.ProductName = item.Value?.ToString();
                        break;
                    case xa.ServerActivatedUsers:
                        dalrotiaResponse.ActivatedUsers = Convert.ToInt32(item.Value?.ToString() ?? xa.ZeroString);
                        break;
                    case xa.ServerLicenseKey:
                        dalrotiaResponse.LicenseKey = item.Value?.ToString();
                        break;
                    case xa.ServerMessage:
                        dalrotiaResponse.Message = item.Value?.ToString();
                        break;
                    case xa.ServerCode:
                        dalrotiaResponse.Code = Convert.ToInt32(item.Value?.ToString() ?? xa.ZeroString);
                        break;
                    case xa.ServerExpireDate:
                        if (item.Value == null)
                        {
                            dalrotiaResponse.ExpireDate = DateTime.MinValue;
                        }
                        else
                        {
                            DateTime expireDate = DateTime.MinValue;
                            // A string TryParse cannot read leaves expireDate at
                            // DateTime.MinValue, the same value used for a missing date; parsing
                            // follows the current culture.
                            DateTime.TryParse(item.Value.ToString(), out expireDate);
                            dalrotiaResponse.ExpireDate = expireDate;
                        }
                        break;
                    default:
                        break;
                }
            }

            // The error result keeps the whole response, so callers can still read Code and Status
            // alongside the message.
            if (dalrotiaResponse.IsError)
            {
                return Result<ActivateDalrotiaByKeyResponse>.AsError(dalrotiaResponse.Message, dalrotiaResponse);
            }

            return Result<ActivateDalrotiaByKeyResponse>.AsSuccess(dalrotiaResponse);
        }
    }
}
