/*
 * Client for a password server's JSON API. Each public request method creates a PassManWebClient
 * and applies the shared JSON headers. It puts the raw access token in the Authorization header,
 * sends or fetches JSON, and deserializes the reply into a service model. Access tokens come from
 * a password-grant POST to the token endpoint. They are cached until they expire or until
 * ClearToken raises a static epoch shared by all instances. Creating a client installs a
 * process-wide certificate validation callback and sets the allowed TLS protocols, so the most
 * recently created client's validator delegates govern every request in the process. A server
 * demand for two-factor authentication surfaces as PassManTwoFactorException with
 * TwoFactorProvider filled in.
 */
using PassMan.Client.ServiceModels;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens;
using System.Net;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Web;
using System.Linq;
using Newtonsoft.Json;
using PassMan.Client.ServiceModels.V3;

namespace PassMan.Client
{
    public class PassManClient : IDisposable
    {
        /// <summary>
        /// Asked with no arguments when the server certificate fails chain verification. Returning
        /// true trusts it and stores it for the current user; returning false rejects the
        /// connection.
        /// </summary>
        public delegate bool UntrustedCertificateQuery();
        /// <summary>
        /// Receives the raw validation callback arguments. Returning false makes the callback
        /// throw, listing the policy errors in its message.
        /// </summary>
        public delegate bool SslPolicyErrorsQuery(Object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors errors);

        /// <summary>
        /// Holds the validator delegates in static fields, so one pair of delegates applies to the
        /// whole process.
        /// </summary>
        public class PassManClientTransportCertificateValidator
        {
            /// <summary>
            /// Replaces ServicePointManager.ServerCertificateValidationCallback. This affects every
            /// HTTPS request made through ServicePointManager in the process, not only this
            /// client's requests.
            /// </summary>
            public static void EnableValidator(UntrustedCertificateQuery validator, SslPolicyErrorsQuery sslValidator)
            {
                _validator = validator;
                _sslValidator = sslValidator;
                ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                {
                    // Policy errors are judged first. Chain verification and the user query only
                    // run once the SSL validator has accepted them.
                    if (!_sslValidator(sender, certificate, chain, sslPolicyErrors))
                    {
                        // Have some reason why bypass is required. SSL invalid, or username/password incorrect 
                        // or Unexpected TLS policy errors
                        throw new Exception("Unaccepted SSL policy errors: " + SslPolicyErrorString(sslPolicyErrors));
                    }
                    // Wraps the certificate as X509Certificate2 so it can be verified and added to
                    // a store.
                    var cert = new X509Certificate2(certificate);
                    if (!cert.Verify())
                    {
                        // A declined query throws, which aborts the request instead of returning
                        // false.
                        if (!_validator())
                            throw new SecurityTokenValidationException("Certificate was not issued by a trusted issuer.");

                        // Bring in trust. On XP this MUST be Root
                        // There is a TrustedPeople store, which has fewer security implications, but XP doesnt have it.
                        X509Store store;
                        // Windows XP gets the Root store; every other system gets TrustedPeople.
                        // Both stores are under the current user.
                        if (IsWinXp())
                        {
                            store = new X509Store
                            (
                                StoreName.Root,
                                StoreLocation.CurrentUser
                            );
                        }
                        else
                        {
                            store = new X509Store
                            (
                                StoreName.TrustedPeople,
                                StoreLocation.CurrentUser
                            );
                        }
                        // The store must be opened ReadWrite before Add. It is closed straight
                        // afterwards, so the accepted certificate is persisted for the current
                        // user.
                        store.Open (OpenFlags.ReadWrite);
                        store.Add (cert);
                        store.Close ();
                    }
                    // Reached when the policy check passed and the certificate either verified or
                    // was accepted by the user.
                    return true;
                };
            }
            /// <summary>
            /// Maps three policy flags to text joined with ", ". For example, chain errors plus a
            /// name mismatch give "remote certificate chain errors, remote certificate name
            /// mismatch". SslPolicyErrors.None gives an empty string.
            /// </summary>
            private static string SslPolicyErrorString(SslPolicyErrors errors)
            {
                // There are more... This is the most obvious problems
                List<string> errorStrings = new List<string> ();
                if (errors.HasFlag (SslPolicyErrors.RemoteCertificateChainErrors))
                    errorStrings.Add ("remote certificate chain errors");
                if (errors.HasFlag (SslPolicyErrors.RemoteCertificateNameMismatch))
                    errorStrings.Add ("remote certificate name mismatch");
                if (errors.HasFlag (SslPolicyErrors.RemoteCertificateNotAvailable))
                    errorStrings.Add ("remote certificate not available");
                return String.Join (", ", errorStrings);
            }
            /// <summary>
            /// True only for the Win32NT platform with version 5.1.
            /// </summary>
            private static bool IsWinXp()
            {
                var os = Environment.OSVersion;
                return os.Platform == PlatformID.Win32NT && (os.Version.Major == 5 && os.Version.Minor == 1);
            }
            
            /// <summary>
            /// Read at validation time, not captured. A later EnableValidator call therefore also
            /// changes how an already installed callback behaves.
            /// </summary>
            private static UntrustedCertificateQuery _validator;
            private static SslPolicyErrorsQuery _sslValidator;
        }
        
        /// <summary>
        /// Base URL with trailing slashes removed; each request appends a path starting with "/".
        /// </summary>
        private readonly string _serviceEndpoint;
        private readonly string _tokenEndpoint;
        private readonly string _username;
        /// <summary>
        /// Private copy of the caller's password, decoded only while building the token request
        /// body.
        /// </summary>
        private readonly SecureString _password;
        /// <summary>
        /// Default value is the earliest DateTimeOffset, so no token counts as valid before the
        /// first successful fetch.
        /// </summary>
        private DateTimeOffset _tokenExpiry;
        private string _token;
        /// <summary>
        /// The value of _clearEpoch read just before the cached token was requested.
        /// </summary>
        private long _tokenEpoch;
        /// <summary>
        /// Shared by every instance. Any increment makes all cached tokens stale at once.
        /// </summary>
        private static long _clearEpoch;
        /// <summary>
        /// Also written by CheckTwoFactor from the provider header the server sends back.
        /// </summary>
        public string TwoFactorProvider { get; set; }
        public string TwoFactorToken { get; set; }

        /// <summary>
        /// Returns the cached token only while it has not expired and no ClearToken has happened
        /// since it was fetched. Otherwise it drops the token and returns null, which makes
        /// GetAccessToken request a new one.
        /// </summary>
        private string Token
        {
            get
            {
                if (DateTimeOffset.Now < _tokenExpiry && _tokenEpoch == Interlocked.Read(ref _clearEpoch))
                    return _token;

                _token = null;
                return null;
            }
            set => _token = value;
        }

        /// <summary>
        /// Static and interlocked, so any thread can force every client instance to reauthenticate
        /// on its next request.
        /// </summary>
        public static void ClearToken()
        {
            Interlocked.Increment(ref _clearEpoch);
        }

        /// <summary>
        /// Default SSL validator. With errors = RemoteCertificateChainErrors, the masked value is
        /// None, so it returns true and verification plus the user query decide. With ChainErrors
        /// plus NameMismatch, NameMismatch remains, so it returns false and the callback throws.
        /// </summary>
        private static bool NullSslValidator(Object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors errors)
        {
            // Chain errors are left to the untrusted certificate query; anything else is rejected
            return (errors & ~SslPolicyErrors.RemoteCertificateChainErrors) == SslPolicyErrors.None;
        }
        
        /// <summary>
        /// Reasserts the JSON Accept and Content-Type values on the shared collection. Request
        /// methods call it before handing the collection to their web client.
        /// </summary>
        public void InitHeader()
        {
            _headers[HttpRequestHeader.Accept] = "application/json; charset=utf-8";
            _headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
        }

        /// <summary>
        /// One header collection shared by all request methods of this instance.
        /// </summary>
        private WebHeaderCollection _headers = new WebHeaderCollection();

        public PassManClient(string tokenEndpoint, 
            string serviceEndpoint, 
            string username, SecureString password, 
            UntrustedCertificateQuery validator, 
            SslPolicyErrorsQuery sslValidator = null)
        {
            // A null SSL validator falls back to NullSslValidator.
            sslValidator = sslValidator ?? NullSslValidator;
            // Runs on every construction, so the delegates passed to the newest client replace any
            // earlier ones.
            PassManClientTransportCertificateValidator.EnableValidator(validator, sslValidator);

            _serviceEndpoint = serviceEndpoint.TrimEnd('/');
            _tokenEndpoint = tokenEndpoint;
            _headers[HttpRequestHeader.Accept] = "application/json; charset=utf-8";
            _headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
            _username = username;
            // Copied so the client keeps working if the caller disposes or changes its own
            // SecureString.
            _password = password.Copy();
            // set security protocols if possible
            try
            {
                // Enables TLS 1.0, 1.1 and 1.2 process-wide. A failure is ignored so construction
                // still succeeds where a protocol value is rejected.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Copies the secret into an unmanaged BSTR, builds a managed string from it, and frees the
        /// BSTR in finally even if the conversion throws.
        /// </summary>
        public static string DecodeSecureString(SecureString s)
        {
            var ptr = Marshal.SecureStringToBSTR(s);
            try
            {
                return Marshal.PtrToStringBSTR(ptr);
            }
            finally
            {
                Marshal.FreeBSTR(ptr);
            }
        }

        /// <summary>
        /// The same header names are used to send the two-factor code and to read the server's
        /// two-factor demand.
        /// </summary>
        private static readonly string TwoFactorHeader = "X-Pleasant-OTP";
        private static readonly string TwoFactorProviderHeader = "X-Pleasant-OTP-Provider";

        /// <summary>
        /// Returns the cached token if still valid. Otherwise it posts a password grant, stores the
        /// new token with its expiry and epoch, and returns it.
        /// </summary>
        private string GetAccessToken()
        {
            var cached = Token;
            if (cached != null)
                return cached;

            // The epoch is read before the request, so a ClearToken during the request leaves the
            // new token already stale. For example, epoch 3 is read, ClearToken raises it to 4,
            // the token is stored with 3, and the next Token read sees 3 ≠ 4 and discards it.
            var epoch = Interlocked.Read(ref _clearEpoch);
            using (var wc = new PassManWebClient())
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                // Two-factor headers are sent only when both the token and the provider are
                // non-blank.
                if (!string.IsNullOrWhiteSpace(TwoFactorToken) && !string.IsNullOrWhiteSpace(TwoFactorProvider))
                {
                    wc.Headers[TwoFactorHeader] = TwoFactorToken;
                    wc.Headers[TwoFactorProviderHeader] = TwoFactorProvider;
                }
                // Each value is URL-encoded, so an "&" or "=" in the username or password cannot
                // break the form fields.
                var postBody = $"grant_type=password&username={HttpUtility.UrlEncode(_username)}&password={HttpUtility.UrlEncode(DecodeSecureString(_password))}";
                string authBody;
                try
                {
                    authBody = wc.UploadString(_tokenEndpoint, "POST", postBody);
                }
                catch (WebException ex)
                {
                    // PassManWebClient rethrows with the original exception as InnerException, and
                    // that original carries the server response headers. An
                    // UnableToConnectException is not a WebException, so it passes through
                    // uncaught.
                    CheckTwoFactor(ex.InnerException);

                    throw new PassManAuthException(ex.Message, ex);
                }

                // The reply is expected to be a flat JSON object whose values all read as strings.
                var json = JsonConvert.DeserializeObject<Dictionary<string, string>>(authBody);

                // A missing or empty access_token is treated as an authentication failure.
                if (!json.ContainsKey("access_token") || string.IsNullOrEmpty(json["access_token"]))
                {
                    throw new PassManAuthException("Failed to receive access token from authorization server.");
                }

                Token = json["access_token"];
                // expires_in is taken as seconds; "3600", for example, sets expiry one hour from
                // now. A missing expires_in throws here, after Token has already been assigned.
                _tokenExpiry = DateTimeOffset.Now.AddSeconds(double.Parse(json["expires_in"]));
                _tokenEpoch = epoch;
                return json["access_token"];
            }
        }

        /// <summary>
        /// Throws only when the inner exception is a WebException with response headers and the
        /// two-factor header equals "required" exactly (case-sensitive). Otherwise it returns and
        /// the caller throws PassManAuthException.
        /// </summary>
        private void CheckTwoFactor(Exception ex)
        {
            WebException err = ex as WebException;

            if (err?.Response == null || err.Response.Headers == null)
            {
                return;
            }

            string twoFactorHeader = err.Response.Headers.Get(TwoFactorHeader);
            string twoFactorProviderHeader = err.Response.Headers.Get(TwoFactorProviderHeader);

            if (!String.IsNullOrEmpty(twoFactorHeader) && twoFactorHeader.Equals("required"))
            {
                // A missing provider header is stored as an empty string.
                this.TwoFactorProvider = twoFactorProviderHeader ?? "";
                throw new PassManTwoFactorException($"Two-Factor Authentication is required by this user.");
            }
        }

        /// <summary>
        /// This method calls the server and requests a list of credential 
        /// groups and services that the currently authenticated user has
        /// been granted access to.  
        /// </summary>
        public Dictionary<Guid, string> OfflineSync(string usageComment = null)
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                // The comment is serialized even when null, giving a body with a null Comment.
                string json = JsonConvert.SerializeObject(new SUsageComment { Comment = usageComment });

                // get list of credentials
                json = wc.UploadString(_serviceEndpoint + "/credential/sync", "POST", json);
                // Reply is a JSON object whose keys parse as Guids, each mapped to a string.
                return JsonConvert.DeserializeObject<Dictionary<Guid, string>>(json);
            }
        }

        /// <summary>
        /// This method calls the server and requests a credential's 
        /// password, assuming that the authenticated user has rights            
        /// do so.
        /// </summary>
        public string GetCredentialPassword(Guid id, string usageComment = null)
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                string json = JsonConvert.SerializeObject(new SUsageComment { Comment = usageComment });

                // The Guid is formatted in its default hyphenated form inside the URL path.
                json = wc.UploadString(_serviceEndpoint + "/credential/" + id + "/password", "POST", json);
                // The reply is a JSON string literal, so it is deserialized to remove the quotes
                // and escapes.
                return JsonConvert.DeserializeObject<string>(json);
            }
        }

        /// <summary>
        /// This method calls the server and requests a credential {Guid} that the currently
        /// authenticated user has 
        /// </summary>
        public SCredential GetCredential(Guid id)
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();

                // A plain GET; the Content-Type header from InitHeader is still present on the
                // request.
                var json = wc.DownloadString(_serviceEndpoint + "/credential/" + id);
                return JsonConvert.DeserializeObject<SCredential>(json);
            }
        }

        /// <summary>
        /// This method calls the server and inserts a new credential container
        /// </summary>
        public Guid AddCredential(SCredential credential)
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                string json = JsonConvert.SerializeObject(credential);

                // Posts to the collection path with a trailing slash. The server's reply is the
                // new credential's Guid.
                json = wc.UploadString(_serviceEndpoint + "/credential/", "POST", json);
                return JsonConvert.DeserializeObject<Guid>(json);
            }
        }

        /// <summary>
        /// This method calls the server and updates an existing credential 
        /// container.  The container is identified by the "Id" property on the
        /// "credential" argument
        /// </summary>
        public void UpdateCredential(SCredential credential)
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = (_headers);
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                string json = JsonConvert.SerializeObject(credential);

                // The URL uses credential.Id; the same object, Id included, forms the body.
                wc.UploadString(_serviceEndpoint + "/credential/" + credential.Id, "PUT", json);
            }
        }

        /// <summary>
        /// This method calls the server and deletes a credential container.
        /// The container is identifed by id.
        /// </summary>
        public void DeleteCredential(Guid id, string comment = null)
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                string json = JsonConvert.SerializeObject(new SUsageComment { Comment = comment });
                // A DELETE that still carries a JSON body holding the optional comment.
                wc.UploadString(_serviceEndpoint + "/credential/" + id, "DELETE", json);
            }
        }

        /// <summary>
        /// This method calls the server and requests the full hierarchy of
        /// credential groups and credentials for the db that the authenticated
        /// user has access to
        /// </summary>
        public SCredentialGroup GetDatabaseHierarchy()
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                // Returns the whole group tree in one reply, deserialized recursively through the
                // typed Children and Credentials lists.
                var json = wc.DownloadString(_serviceEndpoint + "/credentialgroup");
                return JsonConvert.DeserializeObject<SCredentialGroup>(json);                
            }
        }

        /// <summary>
        /// This method calls the server and requests the hierarchy of
        /// credential groups and credentials that the currently authenticated
        /// user has for offline use.
        /// </summary>
        public SCredentialGroup GetDatabaseHierarchyOffline()
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                var json = wc.DownloadString(_serviceEndpoint + "/credentialgroupoffline");
                return JsonConvert.DeserializeObject<SCredentialGroup>(json);
            }
        }

        /// <summary>
        /// This method calls the server and requests the unique identifier
        /// for the root credential group.
        /// </summary>
        public Guid GetRootCredentialGroupId()
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                var json = wc.DownloadString(_serviceEndpoint + "/credentialgroup/root");
                // Reply is a bare JSON Guid.
                return JsonConvert.DeserializeObject<Guid>(json);
            }
        }

        /// <summary>
        /// This method calls the server and requests the credential group
        /// identified by id.
        /// </summary>
        public SCredentialGroup GetCredentialGroup(Guid id)
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                var json = wc.DownloadString(_serviceEndpoint + "/credentialgroup/" + id);
                return JsonConvert.DeserializeObject<SCredentialGroup>(json);
            }
        }

        /// <summary>
        /// This method calls the server and inserts a new credential container
        /// </summary>
        public Guid AddCredentialGroup(SCredentialGroup credentialGroup)
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                string json = JsonConvert.SerializeObject(credentialGroup);
                // Reply is the Guid of the created group.
                json = wc.UploadString(_serviceEndpoint + "/credentialgroup/", "POST", json);
                return JsonConvert.DeserializeObject<Guid>(json);
            }
        }

        /// <summary>
        /// This method calls the server and updates an existing credential 
        /// container.  The container is identified by the "Id" property on the
        /// "credentialGroup" argument
        /// </summary>
        public void UpdateCredentialGroup(SCredentialGroup credentialGroup)
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                string json = JsonConvert.SerializeObject(credentialGroup);
                // The URL uses credentialGroup.Id as the target.
                wc.UploadString(_serviceEndpoint + "/credentialgroup/" + credentialGroup.Id, "PUT", json);
            }
        }

        /// <summary>
        /// This method calls the server and deletes a credential container that 
        /// contains credentials
        /// </summary>
        public void DeleteCredentialGroup(Guid id, string comment = null)                                    
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                string json = JsonConvert.SerializeObject(new SUsageComment { Comment = comment });
                // A DELETE with a JSON body holding the optional comment.
                wc.UploadString(_serviceEndpoint + "/credentialgroup/" + id, "DELETE", json);
            }
        }

        public void ChangeUserPassword(ChangePasswordArguments args)
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                // The arguments are serialized with property names OldPassword and NewPassword.
                string json = JsonConvert.SerializeObject(args);
                try
                {
                    wc.UploadString(_serviceEndpoint + "/currentuser/password", "PUT", json);
                }
                catch (WebException ex)
                {
                    // If the wrapped original exception carries a server response, the failure
                    // becomes PassManAuthException. A failure with no response is rethrown
                    // unchanged.
                    WebException innerWebException = ex.InnerException as WebException;
                    if (innerWebException?.Response != null)                    
                        throw new PassManAuthException(ex.Message, ex);                    
                    else
                        throw;
                }
            }
        }

        public SClientConfig GetClientConfiguration(string client)
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                // The client name is appended to the path as given.
                var json = wc.DownloadString(_serviceEndpoint + "/configuration/" + client);
                return JsonConvert.DeserializeObject<SClientConfig>(json);
            }
        }

        public bool GetCanUserAddEntry(Guid id)
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                // Reply is a bare JSON boolean for the group identified by id.
                var json = wc.DownloadString(_serviceEndpoint + "/canuseraddentry/" + id);
                return JsonConvert.DeserializeObject<bool>(json);
            }
        }

        public bool GetCanUserAddGroup(Guid id)
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                var json = wc.DownloadString(_serviceEndpoint + "/canuseraddgroup/" + id);
                return JsonConvert.DeserializeObject<bool>(json);
            }
        }

        public SAboutServer GetServerInfo()
        {
            using (var wc = new PassManWebClient())
            {
                // Does not call InitHeader. It relies on the Accept and Content-Type values
                // already in _headers from the constructor or an earlier request.
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                var json = wc.DownloadString(_serviceEndpoint + "/about");
                return JsonConvert.DeserializeObject<SAboutServer>(json);
            }
        }

        public SSearchResults Search(SearchArguments args)
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                string json = JsonConvert.SerializeObject(args);
                // The search text is posted as JSON, and matching credentials and groups come back
                // in one object.
                json = wc.UploadString(_serviceEndpoint + "/search", "POST", json);
                return JsonConvert.DeserializeObject<SSearchResults>(json);
            }
        }

        public bool IsCommentRequired(Guid id, string actionName)
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                // The action name is sent in the body and the target id in the path; the reply is
                // a bare boolean.
                string json = JsonConvert.SerializeObject(new SCommentAction { ActionName = actionName });
                json = wc.UploadString(_serviceEndpoint + "/iscommentrequired/" + id, "POST", json);
                return JsonConvert.DeserializeObject<bool>(json);
            }
        }

        public bool IsOfflineAvailable()
        {
            using (var wc = new PassManWebClient())
            {
                InitHeader();
                wc.Headers = _headers;
                wc.Headers[HttpRequestHeader.Authorization] = GetAccessToken();
                // Reply is a bare JSON boolean.
                string json = wc.DownloadString(_serviceEndpoint + "/isofflineavailable");
                return JsonConvert.DeserializeObject<bool>(json);
            }
        }

        /// <summary>
        /// Only drops the header collection. Request methods must not be called afterwards, because
        /// they use _headers.
        /// </summary>
        public void Dispose()
        {
            _headers = null;
        }
    }
}
