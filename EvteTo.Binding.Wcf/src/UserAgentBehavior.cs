/*
 * Endpoint behavior that, once applied to a client, adds an HttpHeaderInterceptor setting
 * User-Agent to a fixed string on every request; the validation, binding and service-side hooks do
 * nothing.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace EvteTo.Binding.Wcf
{
    internal class UserAgentBehavior : IEndpointBehavior
    {
        public UserAgentBehavior(string userAgent)
        {
            UserAgent = userAgent;
        }

        private string UserAgent { get; }

        public void Validate(ServiceEndpoint endpoint) { }

        public void AddBindingParameters(ServiceEndpoint endpoint,
            BindingParameterCollection bindingParameters) { }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // The provider returns the fixed string given to the constructor, so each request
            // carries the same User-Agent.
            clientRuntime.ClientMessageInspectors.Add(
                new HttpHeaderInterceptor("User-Agent", () => UserAgent));
        }
    }
}
