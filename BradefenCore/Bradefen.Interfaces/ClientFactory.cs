using System;
using System.Threading.Tasks;
using Castle.DynamicProxy;
using TaldaLia.Bradefen.WebServices.Connections;

namespace Bradefen.Interfaces
{
    /// <summary>
    /// Makes the clients of the web service's client interfaces: each call of a client method goes
    /// to the web service as that method with its arguments, and its answer is the method's result.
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
                var call = webService.CallMethodAsync(invocation.Method.Name, invocation.Arguments, resultType);
                invocation.ReturnValue = typeof(ClientCallInterceptor).GetMethod(nameof(Typed), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                    .MakeGenericMethod(resultType).Invoke(null, new object[] { call });
            }

            private static async Task<TResult> Typed<TResult>(Task<object> call)
            {
                return (TResult)await call.ConfigureAwait(false);
            }
        }
    }
}
