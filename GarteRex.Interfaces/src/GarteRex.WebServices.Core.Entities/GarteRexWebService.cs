using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using GarteRex.WebServices.Core.Connections;
using GarteRex.WebServices.Core.Entities.CveArea;
using GarteRex.WebServices.Core.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GarteRex.WebServices.Core.Entities {
	/// <summary>
	/// Client of the portal web service. A call is written as a method call on IGarteRexRestService;
	/// the method's name and its argument go as one HTTP POST to "{url}/{method name}" (JSON: Method,
	/// Arguments) and the answer is read back as the method's Response. A portal that cannot be
	/// reached answers NotAvailable.
	/// </summary>
	public class GarteRexWebService : IGarteRexRestService {
		private readonly HttpClient _httpClient;

		public GarteRexWebService(string portalWebserviceURL, ProxyInformation proxyInformation, int timeoutInMinutes) {
			if (string.IsNullOrWhiteSpace(portalWebserviceURL)) {
				throw new ArgumentNullException(nameof(portalWebserviceURL));
			}

			Url = portalWebserviceURL.TrimEnd('/');
			var handler = new HttpClientHandler();
			if (proxyInformation != null && !string.IsNullOrWhiteSpace(proxyInformation.ProxyAddress)) {
				var proxyUri = new UriBuilder(proxyInformation.ProxyAddress.Contains("://") ? proxyInformation.ProxyAddress : "http://" + proxyInformation.ProxyAddress);
				if (proxyInformation.Port > 0) {
					proxyUri.Port = proxyInformation.Port;
				}

				var proxy = new WebProxy(proxyUri.Uri, proxyInformation.SkipProxyForLocalEnvironment);
				if (!string.IsNullOrEmpty(proxyInformation.Username)) {
					proxy.Credentials = new NetworkCredential(proxyInformation.Username, proxyInformation.Password);
				}

				handler.Proxy = proxy;
				handler.UseProxy = true;
			}

			_httpClient = new HttpClient(handler) { Timeout = TimeSpan.FromMinutes(timeoutInMinutes) };
		}

		/// <summary>
		/// The service URL every call is sent to.
		/// </summary>
		public string Url { get; }

		public Task<T> CallAsync<T>(Func<IGarteRexRestService, T> executeMethod) where T : Response, new() {
			return Task.Run(() => {
				try {
					return executeMethod(this);
				}
				catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is JsonException) {
					return new T { Status = StatusCode.NotAvailable, Message = e.Message };
				}
			});
		}

		Response<MatchApplicationDetailDTO> IGarteRexRestService.CveGetMatchedApplicationDetailsByCveEntryIds(Request<string> value) =>
			Post<Response<MatchApplicationDetailDTO>>(nameof(IGarteRexRestService.CveGetMatchedApplicationDetailsByCveEntryIds), value);

		Response<CveSecurityIssueDTO> IGarteRexRestService.GetSecurityIssuesByApplicationList(Request<List<PortalApplicationDTO>> value) =>
			Post<Response<CveSecurityIssueDTO>>(nameof(IGarteRexRestService.GetSecurityIssuesByApplicationList), value);

		private T Post<T>(string method, object argument) {
			var message = new JObject {
				["Method"] = method,
				["Arguments"] = new JArray(argument == null ? JValue.CreateNull() : JToken.FromObject(argument))
			};
			using (var content = new StringContent(message.ToString(Formatting.None), Encoding.UTF8, "application/json"))
			using (var httpResponse = _httpClient.PostAsync(Url + "/" + method, content).GetAwaiter().GetResult()) {
				var text = httpResponse.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (!httpResponse.IsSuccessStatusCode || string.IsNullOrWhiteSpace(text)) {
					throw new HttpRequestException($"{method}: {(int)httpResponse.StatusCode} {httpResponse.ReasonPhrase}");
				}

				return JsonConvert.DeserializeObject<T>(text);
			}
		}
	}
}
