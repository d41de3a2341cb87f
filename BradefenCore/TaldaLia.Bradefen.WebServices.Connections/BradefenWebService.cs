using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TaldaLia.Bradefen.WebServices.Connections.Serializer;
using TaldaLia.Bradefen.WebServices.Exceptions;

namespace TaldaLia.Bradefen.WebServices.Connections
{
    /// <summary>
    /// Client of the Bradefen web service. A call is written as an expression on IBradefenRestService;
    /// the called method's name and its evaluated arguments go as one HTTP POST to
    /// "{url}/{method name}" and the answer is read back as the method's result type.
    /// </summary>
    /// <remarks>
    /// The body is a JSON object: Method (the method name), Arguments (the evaluated arguments, then
    /// the data passed beside the expression), DataTypes (per argument, the name of the data type
    /// it carries: the T of a Request&lt;T&gt; or the argument's own type, the item type for lists) and
    /// ResultType (the T of the Response&lt;T&gt; the call returns); Ticket, the session's ticket, goes beside them.
    /// </remarks>
    public class BradefenWebService
    {
        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        private readonly HttpClient _httpClient;

        /// <summary>
        /// The ticket of the session's last successful login, sent beside every call (Ticket) for the requests built without one.
        /// </summary>
        private static string _sessionTicket;

        public BradefenWebService(string url) : this(url, null)
        {
        }

        public BradefenWebService(string url, ProxyInformation proxyInformation)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                throw new ArgumentNullException(nameof(url));
            }

            Url = url.TrimEnd('/');
            ProxyInformation = proxyInformation;

            var handler = new HttpClientHandler();
            if (proxyInformation != null && !string.IsNullOrWhiteSpace(proxyInformation.ProxyAddress))
            {
                var address = proxyInformation.ProxyAddress.Contains("://") ? proxyInformation.ProxyAddress : "http://" + proxyInformation.ProxyAddress;
                var proxyUri = new UriBuilder(address);
                if (proxyInformation.Port > 0)
                {
                    proxyUri.Port = proxyInformation.Port;
                }

                var proxy = new WebProxy(proxyUri.Uri, proxyInformation.SkipProxyForLocalEnvironment);
                if (!string.IsNullOrEmpty(proxyInformation.Username))
                {
                    proxy.Credentials = new NetworkCredential(proxyInformation.Username, proxyInformation.Password);
                }

                handler.Proxy = proxy;
                handler.UseProxy = true;
            }

            _httpClient = new HttpClient(handler);
            global::Bradefen.Interfaces.ClientFactory.Instance.WebService = this;
        }

        /// <summary>
        /// The service URL every call is sent to.
        /// </summary>
        public string Url { get; }

        /// <summary>
        /// The proxy the calls go through, or null for a direct connection.
        /// </summary>
        public ProxyInformation ProxyInformation { get; }

        public Task<T> CallAsync<T>(Expression<Func<IBradefenRestService, Task<T>>> executeMethod, ContentType contentTypeOverride = null, CancellationToken cancellationToken = default)
        {
            return SendAsync<T>(executeMethod, new object[0], contentTypeOverride, cancellationToken);
        }

        /// <summary>
        /// Sends the call with one more argument beside the method's own arguments.
        /// </summary>
        public Task<T> CallAsync<T, TData>(Expression<Func<IBradefenRestService, Task<T>>> executeMethod, TData data, ContentType contentTypeOverride = null, CancellationToken cancellationToken = default)
        {
            return SendAsync<T>(executeMethod, new object[] { data }, contentTypeOverride, cancellationToken);
        }

        /// <summary>
        /// Sends a call by the method's name with its arguments and reads the answer as resultType.
        /// </summary>
        public async Task<object> CallMethodAsync(string method, object[] arguments, Type resultType, CancellationToken cancellationToken = default)
        {
            var text = await PostAsync(method, arguments ?? new object[0], resultType, null, cancellationToken).ConfigureAwait(false);
            return JsonConvert.DeserializeObject(text, resultType, SerializerSettings);
        }

        private async Task<T> SendAsync<T>(LambdaExpression executeMethod, object[] dataBeside, ContentType contentType, CancellationToken cancellationToken)
        {
            if (executeMethod is null)
            {
                throw new ArgumentNullException(nameof(executeMethod));
            }

            var body = executeMethod.Body;
            while (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
            {
                body = unary.Operand;
            }

            if (!(body is MethodCallExpression methodCall) || methodCall.Object != executeMethod.Parameters[0])
            {
                throw new ArgumentException("The expression must call one method of IBradefenRestService.", nameof(executeMethod));
            }

            // The arguments are evaluated now, so a request built in the expression (ticket and
            // all) is read at the time of this call.
            var arguments = methodCall.Arguments.Select(Evaluate).Concat(dataBeside).ToArray();
            var text = await PostAsync(methodCall.Method.Name, arguments, typeof(T), contentType, cancellationToken).ConfigureAwait(false);
            var answer = JsonConvert.DeserializeObject<T>(text, SerializerSettings);
            if (answer is Response<string> login && methodCall.Method.Name == "Login" && login.Status == StatusCode.OK)
            {
                _sessionTicket = login.Result.FirstOrDefault();
            }

            return answer;
        }

        private async Task<string> PostAsync(string method, object[] arguments, Type resultType, ContentType contentType, CancellationToken cancellationToken)
        {
            var serializer = JsonSerializer.Create(SerializerSettings);

            var message = new JObject
            {
                ["Method"] = method,
                ["Arguments"] = new JArray(arguments.Select(argument => argument is null ? JValue.CreateNull() : JToken.FromObject(argument, serializer))),
                ["DataTypes"] = new JArray(arguments.Select(DataTypeName)),
                ["ResultType"] = ResultTypeName(resultType)
            };

            if (_sessionTicket != null)
            {
                message["Ticket"] = _sessionTicket;
            }

            var mediaType = (contentType ?? ContentType.JSON).MediaType;
            using (var content = new StringContent(message.ToString(Formatting.None), Encoding.UTF8, mediaType))
            using (var httpResponse = await _httpClient.PostAsync(Url + "/" + method, content, cancellationToken).ConfigureAwait(false))
            {
                var text = await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!httpResponse.IsSuccessStatusCode || string.IsNullOrWhiteSpace(text))
                {
                    throw new BradefenWebServiceException(method, httpResponse.StatusCode, httpResponse.ReasonPhrase);
                }

                return text;
            }
        }

        private static object Evaluate(Expression argument)
        {
            if (argument is ConstantExpression constant)
            {
                return constant.Value;
            }

            return Expression.Lambda<Func<object>>(Expression.Convert(argument, typeof(object))).Compile()();
        }

        private static string DataTypeName(object argument)
        {
            if (argument is null)
            {
                return null;
            }

            var type = argument.GetType();
            if (type == typeof(Request))
            {
                return null;
            }

            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Request<>))
            {
                type = type.GetGenericArguments()[0];
            }

            return TypeName(ItemType(type));
        }

        private static string ResultTypeName(Type resultType)
        {
            for (var type = resultType; type != null; type = type.BaseType)
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Response<>))
                {
                    return TypeName(type.GetGenericArguments()[0]);
                }
            }

            return null;
        }

        private static Type ItemType(Type type)
        {
            if (type == typeof(string))
            {
                return type;
            }

            if (type.IsArray)
            {
                return type.GetElementType();
            }

            var enumerable = type.GetInterfaces().Concat(new[] { type })
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable != null && !type.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDictionary<,>))
                ? enumerable.GetGenericArguments()[0]
                : type;
        }

        private static string TypeName(Type type)
        {
            var nullable = Nullable.GetUnderlyingType(type);
            if (nullable != null)
            {
                type = nullable;
            }

            if (!type.IsGenericType)
            {
                return type.Name;
            }

            var name = type.Name.Substring(0, type.Name.IndexOf('`'));
            return name + "<" + string.Join(",", type.GetGenericArguments().Select(TypeName)) + ">";
        }
    }
}
