/*
 * Client message inspector that sets one HTTP header on every outgoing request, calling the
 * provider each time so a changing value is picked up per call.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace EvteTo.Binding.Wcf
{
    internal class HttpHeaderInterceptor : IClientMessageInspector
    {
        private readonly string _headerName;
        private readonly Func<string> _headerValueProvider;

        public HttpHeaderInterceptor(string headerName, Func<string> headerValueProvider)
        {
            _headerName = headerName;
            _headerValueProvider = headerValueProvider;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            var headerValue = _headerValueProvider();
            object httpRequestMessage;
            // Reuses an HttpRequestMessageProperty already attached by another component, keeping
            // its headers; the indexer overwrites any earlier value of the same header.
            if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out httpRequestMessage))
            {
                var existingProperty = (HttpRequestMessageProperty)httpRequestMessage;
                existingProperty.Headers[_headerName] = headerValue;
            }
            else
            {
                var httpRequestMessageProperty = new HttpRequestMessageProperty();
                httpRequestMessageProperty.Headers[_headerName] = headerValue;
                request.Properties.Add(HttpRequestMessageProperty.Name, httpRequestMessageProperty);
            }

            // No correlation state is needed, as AfterReceiveReply does nothing.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }
}
