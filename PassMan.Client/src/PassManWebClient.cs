/*
 * WebClient used for every request the client sends. It sets UTF-8 text and a 900000 ms (15
 * minute) request timeout, and it translates errors. On a WebException, its string methods try to
 * read the error body as a JSON map and use error_description. If that fails they use the HTTP
 * status description, and if there is no response they use the original message. They then throw a
 * new WebException wrapping the original. Connect failures, name resolution failures and socket
 * error 10061 become UnableToConnectException instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json;

namespace PassMan.Client
{
    public class PassManWebClient : WebClient
    {
        public PassManWebClient()
        {
            Encoding = System.Text.Encoding.UTF8; // ensures we use UTF8 for all operations
        }

        /// <summary>
        /// Runs for every request this client creates, so the timeout covers downloads and uploads
        /// alike.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri address)
        {
            var req = base.GetWebRequest(address);
            
            if (req == null)            
                return null;

            // set a large timeout just in case the server or network is slow!
            req.Timeout = 900000;
            return req;
        }

        /// <summary>
        /// Hides WebClient.DownloadString. Only calls made through a PassManWebClient reference get
        /// the error translation.
        /// </summary>
        public string DownloadString(string address)
        {
            try
            {
                return base.DownloadString(address);
            }
            catch (WebException ex)
            {
                // The cast yields null when there was no response. GetResponseStream then throws
                // inside the try, and that exception is swallowed.
                var response = (HttpWebResponse)ex.Response;
                string errorDescription = null;
                try
                {
                    using (var errStream = response.GetResponseStream())
                    {
                        using (var reader = new StreamReader(errStream))
                        {
                            var responseText = reader.ReadToEnd();
                            // A non-JSON body, a non-string value or a missing error_description
                            // key all leave errorDescription null.
                            Dictionary<string, string> json = JsonConvert.DeserializeObject<Dictionary<string, string>>(responseText);
                            errorDescription = json["error_description"];
                        }
                    }
                }
                catch (Exception)
                {
                    // ignored
                }

                // The connection check runs before wrapping, so unreachable servers surface as
                // UnableToConnectException rather than WebException.
                CheckConnectionRefused(ex);
                // For example, a 400 response with body {"error_description":"bad grant"} gives
                // the message "bad grant". With no response, the original message is kept.
                throw new WebException(response != null ? (errorDescription ?? response.StatusDescription) : ex.Message, ex);
            }
        }

        /// <summary>
        /// Same translation as DownloadString, applied to uploads with any HTTP method.
        /// </summary>
        public string UploadString(string address, string method, string data)
        {
            try
            {
                return base.UploadString(address, method, data);
            }
            catch (WebException ex)
            {
                var response = (HttpWebResponse)ex.Response;
                string errorDescription = null;
                try
                {
                    using (var errStream = response.GetResponseStream())
                    {
                        using (var reader = new StreamReader(errStream))
                        {
                            var responseText = reader.ReadToEnd();
                            Dictionary<string, string> json = JsonConvert.DeserializeObject<Dictionary<string, string>>(responseText);
                            errorDescription = json["error_description"];
                        }
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
                CheckConnectionRefused(ex);
                throw new WebException(response != null ? (errorDescription ?? response.StatusDescription) : ex.Message, ex);
            }
        }

        /// <summary>
        /// Throws UnableToConnectException when the inner socket error code is 10061 or the status
        /// is ConnectFailure or NameResolutionFailure. Otherwise it returns so the caller can wrap
        /// the error.
        /// </summary>
        private void CheckConnectionRefused(WebException ex)
        {
            if (ex.InnerException != null)
            {
                var inner = ex.InnerException as SocketException;
                if (inner != null)
                {
                    if (inner.ErrorCode == 10061)                    
                        throw new UnableToConnectException(ex.Message, ex);                    
                }
            }
            
            if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.NameResolutionFailure)          
                throw new UnableToConnectException(ex.Message, ex);
            
        }
    }
}
