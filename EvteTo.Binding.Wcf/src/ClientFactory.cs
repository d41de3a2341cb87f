/*
 * Builds configured WCF clients and raw channels that talk SOAP 1.1 over HTTP or HTTPS, using the
 * settings held in the public properties. CreateClient and CreateChannel both parse Url and pick a
 * custom binding from its scheme. They then attach server-certificate handling, a User-Agent
 * header behavior and any extra endpoint behaviors. Only once a channel exists do they hook in the
 * cookie container and the session cookie. The session value is kept as a cookie in the channel's
 * cookie container, and the static helpers read cookies and that value back from any channel built
 * this way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.Text;
using Cookie = System.Net.Cookie;

namespace EvteTo.Binding.Wcf
{
    public class ClientFactory
    {
        /// <summary>
        /// Matched case-insensitively by TryGetSessionCookie and used as the name when
        /// SetSessionSecret adds a new cookie.
        /// </summary>
        const string SESSION_COOKIE_NAME = "evteto_soap_session";

        public bool UseSystemProxy { get; set; }
        /// <summary>
        /// Milliseconds; zero or a negative value leaves the binding timeouts at TimeSpan.MaxValue
        /// (see GetBinding(string)).
        /// </summary>
        public int Timeout { get; set; }
        public string Url { get; set; }

        public CookieContainer CookieContainer { get; set; }
        public string UserAgent { get; set; }
        public IEnumerable<IEndpointBehavior> EndpointBehaviors { get; set; }
        /// <summary>
        /// When non-null, written as the session cookie for Url after the channel is created; null
        /// leaves the cookies untouched, because SetSessionSecret is only called for non-null
        /// values.
        /// </summary>
        public string SessionSecret { get; set; }
        /// <summary>
        /// Receives the server certificate when IgnoreServerCertificateErrors is false; as with any
        /// X509CertificateValidator, rejection is signalled by throwing.
        /// </summary>
        public Action<X509Certificate2> CertificateValidationHandler { get; set; }

        /// <summary>
        /// Checked before CertificateValidationHandler in GetServerAuthentication, so it wins when
        /// both are set.
        /// </summary>
        public bool IgnoreServerCertificateErrors { get; set; }

        /// <summary>
        /// clientCtor calls the generated client's (binding, address) constructor; credentials,
        /// behaviors and cookies are then set on the result before it is returned.
        /// </summary>
        public T CreateClient<T, U>(System.Func<CustomBinding, EndpointAddress, T> clientCtor) where T : ClientBase<U> where U : class
        {
            var uri = new Uri(Url);

            // Url must be absolute with scheme http or https; any other scheme makes
            // GetWcfTransport throw ArgumentException.
            var client = clientCtor.Invoke(GetBinding(uri.Scheme), new EndpointAddress(uri));
            var serverAuthentication = GetServerAuthentication();
            if (serverAuthentication != null)
            {
                client.ClientCredentials.ServiceCertificate.SslCertificateAuthentication = serverAuthentication;
            }

            if (UserAgent != null)
            {
                client.Endpoint.Behaviors.Add(new UserAgentBehavior(UserAgent));
            }

            if (EndpointBehaviors != null && EndpointBehaviors.Any())
            {
                foreach (var behavior in EndpointBehaviors)
                {
                    client.Endpoint.Behaviors.Add(behavior);
                }
            }

            if (CookieContainer != null)
            {
                // Throws InvalidOperationException if the channel has no cookie manager;
                // AllowCookies = true in GetWcfTransport is what provides one.
                SetCookieContainer(client.InnerChannel, CookieContainer);
            }

            if (SessionSecret != null)
            {
                // Runs after SetCookieContainer, so when both are set the session cookie goes into
                // the caller's container.
                SetSessionSecret(SessionSecret, client.InnerChannel, uri);
            }

            return client;
        }

        /// <summary>
        /// Same setup as CreateClient, but on a ChannelFactory; behaviors and credentials are all
        /// added before CreateChannel, since the factory opens on its first CreateChannel call.
        /// </summary>
        public T CreateChannel<T>()
        {
            var uri = new Uri(Url);

            var channelFactory = new ChannelFactory<T>(GetBinding(uri.Scheme));
            if (UserAgent != null)
            {
                channelFactory.Endpoint.Behaviors.Add(new UserAgentBehavior(UserAgent));
            }

            var serverAuthentication = GetServerAuthentication();
            if (serverAuthentication != null)
            {
                channelFactory.Credentials.ServiceCertificate.SslCertificateAuthentication = serverAuthentication;
            }

            if (EndpointBehaviors != null && EndpointBehaviors.Any())
            {
                foreach (var behavior in EndpointBehaviors)
                {
                    channelFactory.Endpoint.Behaviors.Add(behavior);
                }
            }
            var channel = channelFactory.CreateChannel(new EndpointAddress(uri));

            if (CookieContainer != null)
            {
                // The proxy returned by CreateChannel also implements IChannel, which is what
                // makes this cast valid.
                SetCookieContainer((IChannel)channel, CookieContainer);
            }

            if (SessionSecret != null)
            {
                SetSessionSecret(SessionSecret, (IChannel)channel, uri);
            }

            return channel;
        }

        /// <summary>
        /// Returns null when neither option is set, leaving WCF's default certificate checks in
        /// place; mode None accepts any certificate, and Custom routes checks to
        /// CustomX509CertificateValidator.
        /// </summary>
        private X509ServiceCertificateAuthentication GetServerAuthentication()
        {
            if (IgnoreServerCertificateErrors)
            {
                return new X509ServiceCertificateAuthentication
                {
                    CertificateValidationMode = X509CertificateValidationMode.None
                };
            }
            if (CertificateValidationHandler != null)
            {
                return new X509ServiceCertificateAuthentication
                {
                    CertificateValidationMode = X509CertificateValidationMode.Custom,
                    CustomCertificateValidator = new CustomX509CertificateValidator(this.CertificateValidationHandler)
                };
            }
            return null;
        }

        private static MessageEncodingBindingElement GetWcfEncoding()
        {
            // SOAP 1.1 envelopes written as UTF-8 text.
            return new TextMessageEncodingBindingElement(MessageVersion.Soap11, Encoding.UTF8);
        }

        private static HttpTransportBindingElement GetWcfTransport(string scheme, bool useSystemProxy)
        {
            HttpTransportBindingElement result;
            switch (scheme)
            {
                case "http":
                    result = new HttpTransportBindingElement();
                    break;
                case "https":
                    // HttpsTransportBindingElement derives from HttpTransportBindingElement, so
                    // both fit the result variable.
                    result = new HttpsTransportBindingElement();
                    break;
                default:
                    throw new ArgumentException(string.Format("Url scheme '{0}' is not supported.", scheme));
            }
            result.UseDefaultWebProxy = useSystemProxy;
            // Required for the channel to expose IHttpCookieContainerManager to the cookie helpers
            // below.
            result.AllowCookies = true;
            // 1024 * 1024 * 1024 = 1,073,741,824 bytes, i.e. 1 GiB per received message.
            result.MaxReceivedMessageSize = 1024 * 1024 * 1024;
            return result;
        }

        private static CustomBinding GetBinding(TimeSpan? timeout, bool useSystemProxy, string scheme)
        {
            // Encoding comes first and transport last, because CustomBinding needs the transport
            // at the bottom of the stack.
            var elements = new BindingElement[]
            {
                GetWcfEncoding(),
                GetWcfTransport(scheme, useSystemProxy)
            };
            var result = new CustomBinding(elements);
            // A null timeout keeps CustomBinding's defaults; the instance overload below always
            // passes a value.
            if (timeout.HasValue)
            {
                result.OpenTimeout = timeout.Value;
                result.CloseTimeout = timeout.Value;
                result.ReceiveTimeout = timeout.Value;
                result.SendTimeout = timeout.Value;
            }
            return result;
        }

        private CustomBinding GetBinding(string scheme)
        {
            // Example: Timeout = 30000 gives 30-second open, close, send and receive timeouts;
            // Timeout = 0 gives TimeSpan.MaxValue for all four.
            return GetBinding(Timeout > 0 ? TimeSpan.FromMilliseconds(Timeout) : TimeSpan.MaxValue, UseSystemProxy, scheme);
        }

        public static void SetCookieContainer(IChannel channel, CookieContainer container)
        {
            // GetProperty yields null when the channel stack has no HTTP cookie manager, and that
            // case is turned into InvalidOperationException here.
            var manager = channel.GetProperty<IHttpCookieContainerManager>();
            if (manager == null)
            {
                throw new InvalidOperationException("Client does not support cookies.");
            }
            manager.CookieContainer = container;
        }

        public static CookieContainer GetCookieContainer(IChannel channel)
        {
            var manager = channel.GetProperty<IHttpCookieContainerManager>();
            if (manager == null)
            {
                throw new InvalidOperationException("Client does not support cookies.");
            }
            return manager.CookieContainer;
        }

        private static Cookie TryGetSessionCookie(IChannel channel, Uri uri)
        {
            var container = GetCookieContainer(channel);
            return TryGetSessionCookie(uri, container);
        }

        /// <summary>
        /// Searches only the cookies the container would send to uri, so domain and path matching
        /// apply; returns the first name match or null.
        /// </summary>
        private static Cookie TryGetSessionCookie(Uri uri, CookieContainer cookieContainer)
        {
            if (cookieContainer == null)
            {
                throw new ArgumentNullException(nameof(cookieContainer));
            }
            return cookieContainer
                .GetCookies(uri)
                .OfType<Cookie>()
                .FirstOrDefault(
                    cookie => SESSION_COOKIE_NAME.Equals(cookie.Name, StringComparison.OrdinalIgnoreCase));
        }

        private static void SetSessionSecret(string value, IChannel channel, Uri uri)
        {
            var container = GetCookieContainer(channel);
            var cookie = TryGetSessionCookie(uri, container);
            // A null value expires any existing session cookie instead of removing it.
            if (value == null)
            {
                if (cookie != null)
                {
                    cookie.Expired = true;
                }
            }
            else
            {
                // Strips any surrounding quotes and then adds exactly one pair, so abc and "abc"
                // are both stored as "abc" with quotes.
                var trimmedValue = "\"" + value.Trim('"') + "\"";
                if (cookie != null)
                {
                    cookie.Value = trimmedValue;
                    // Clearing Expired revives a cookie that an earlier null value had expired.
                    cookie.Expired = false;
                }
                else
                {
                    // Path "/" makes the cookie go with every request to uri's host.
                    container.Add(uri, new Cookie(SESSION_COOKIE_NAME, trimmedValue, "/"));
                }
            }
        }

        /// <summary>
        /// Returns the stored value with the quotes added by SetSessionSecret, or null when no
        /// session cookie is held for uri.
        /// </summary>
        public static string GetSessionSecret(IChannel channel, Uri uri)
        {
            return TryGetSessionCookie(channel, uri)?.Value;
        }
    }
}
