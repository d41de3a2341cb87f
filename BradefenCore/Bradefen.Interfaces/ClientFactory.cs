using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using Castle.DynamicProxy;
using TaldaLia.Bradefen.WebServices.Connections;

namespace Bradefen.Interfaces
{
    /// <summary>
    /// Makes the clients of the web service's client interfaces: each call of a client method goes
    /// to the web service as that method with its arguments, and its answer is the method's result
    /// (read into a Result where the method returns one).
    /// </summary>
    public class ClientFactory
    {
        private static readonly ProxyGenerator Generator = new ProxyGenerator();

        public static ClientFactory Instance { get; } = new ClientFactory();

        /// <summary>
        /// The web service the clients call: the connection the program made last.
        /// </summary>
        public BradefenWebService WebService { get; set; }

        public T CreateClient<T>() where T : class
        {
            return Generator.CreateInterfaceProxyWithoutTarget<T>(new ClientCallInterceptor(this));
        }

        private sealed class ClientCallInterceptor : IInterceptor
        {
            private readonly ClientFactory _factory;

            public ClientCallInterceptor(ClientFactory factory)
            {
                _factory = factory;
            }

            public void Intercept(IInvocation invocation)
            {
                var webService = _factory.WebService ?? throw new InvalidOperationException("No web service connection.");
                var resultType = invocation.Method.ReturnType.GetGenericArguments()[0];
                var call = webService.CallMethodAsync(invocation.Method.Name, invocation.Arguments, AnswerType(resultType));
                invocation.ReturnValue = typeof(ClientCallInterceptor).GetMethod(nameof(Typed), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                    .MakeGenericMethod(resultType).Invoke(null, new object[] { call });
            }

            private static async Task<TResult> Typed<TResult>(Task<object> call)
            {
                var answer = await call.ConfigureAwait(false);
                return typeof(BL.Result).IsAssignableFrom(typeof(TResult)) ? (TResult)(object)ToResult(typeof(TResult), (Response)answer) : (TResult)answer;
            }

            /// <summary>
            /// The service answers every call with a Response: a Result&lt;T&gt; is read as Response&lt;T&gt;
            /// (Response&lt;X&gt; for a list of X), a Result as Response.
            /// </summary>
            private static Type AnswerType(Type resultType)
            {
                if (!typeof(BL.Result).IsAssignableFrom(resultType))
                {
                    return resultType;
                }

                if (!resultType.IsGenericType)
                {
                    return typeof(Response);
                }

                var data = resultType.GetGenericArguments()[0];
                var isList = data.IsGenericType && (data.GetGenericTypeDefinition() == typeof(IList<>) || data.GetGenericTypeDefinition() == typeof(List<>));
                return typeof(Response<>).MakeGenericType(isList ? data.GetGenericArguments()[0] : data);
            }

            /// <summary>
            /// As the connectors turn a Response into a Result: the state from the processing status, the
            /// server's exception, and as data the items (a list) or the first item.
            /// </summary>
            private static BL.Result ToResult(Type resultType, Response response)
            {
                var result = (BL.Result)Activator.CreateInstance(resultType);
                result.State = response.ProcessingStatus.ToProcessingState();
                result.Message = response.Message;
                result.Exception = response.ProcessingStatus.ServerException;
                var data = resultType.GetProperty("Data");
                if (data != null)
                {
                    var items = response.GetType().GetProperty("ListData").GetValue(response);
                    data.SetValue(result, data.PropertyType.IsInstanceOfType(items) ? items : response.GetType().GetProperty("Entity").GetValue(response));
                }

                return result;
            }
        }
    }
}
