// Stand-in for the licence portal web service that 022's GarteRexWebService calls (the portal is not
// rebuilt here): one POST per call to <address>/<method name> with a JSON body holding the method
// name (Method) and its arguments (Arguments), answered as a Response (Status, Message, Result list).
// - Licence calls (a method name with "License"/"Licence") are always refused: no licence is held,
//   whatever was sent or set before.
// - GetSecurityIssuesByApplicationList answers the security issues it keeps (given by
//   AddSecurityIssue or a data file) that name one of the applications sent (its name, and its
//   version where the issue names one), once per such application, with that application's
//   BradefenId; CveGetMatchedApplicationDetailsByCveEntryIds answers the applications an issue names.
// - Any other call is answered Failed: not served.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using GarteRex.WebServices.Core.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using StandIns;

namespace PortalServer
{
    public class PortalStandIn : LoopbackJsonServer
    {
        private static readonly Regex LicenceCall = new Regex("Licen[cs]e", RegexOptions.IgnoreCase);

        private readonly List<JObject> _securityIssues = new List<JObject>();

        /// <param name="port">Port on 127.0.0.1 to listen on.</param>
        public PortalStandIn(int port)
            : base(port)
        {
        }

        /// <summary>
        /// Keeps a security issue as the portal lists it (CveEntryId, Description, Score, ...), with
        /// the applications it concerns in CveSecurityIssueApplications (Application, Publisher, Version).
        /// </summary>
        public void AddSecurityIssue(JObject issue)
        {
            Locked(() =>
            {
                _securityIssues.Add((JObject)issue.DeepClone());
                return true;
            });
        }

        protected override void Handle(HttpListenerContext context, string body)
        {
            if (context.Request.HttpMethod != "POST")
            {
                Write(context.Response, 404, Answer(StatusCode.Failed, "No such address."));
                return;
            }

            JObject call;
            try
            {
                call = JObject.Parse(body);
            }
            catch (JsonException)
            {
                Write(context.Response, 400, Answer(StatusCode.Failed, "The request is not valid JSON."));
                return;
            }

            var method = (string)call["Method"] ?? context.Request.Url.Segments.Last();
            var data = ((call["Arguments"] as JArray)?.FirstOrDefault() as JObject)?["Data"];
            Write(context.Response, 200, Dispatch(method, data));
        }

        private JObject Dispatch(string method, JToken data)
        {
            if (LicenceCall.IsMatch(method))
                return Answer(StatusCode.Failed, "No licence is held.");

            switch (method)
            {
                case "GetSecurityIssuesByApplicationList":
                    var applications = (data as JArray ?? new JArray()).OfType<JObject>().ToList();
                    return Answer(StatusCode.Ok, null, _securityIssues.SelectMany(issue => applications.Where(application => Names(issue, application)).Select(application =>
                    {
                        var found = (JObject)issue.DeepClone();
                        found["BradefenId"] = application["BradefenId"];
                        return found;
                    })));
                case "CveGetMatchedApplicationDetailsByCveEntryIds":
                    return Answer(StatusCode.Ok, null, _securityIssues.Where(issue => (string)issue["CveEntryId"] == data?.ToString())
                        .SelectMany(NamedApplications));
                default:
                    return Answer(StatusCode.Failed, $"The method {method} is not served by this stand-in.");
            }
        }

        private static IEnumerable<JObject> NamedApplications(JObject issue)
        {
            return (issue["CveSecurityIssueApplications"] as JArray ?? new JArray()).OfType<JObject>();
        }

        private static bool Names(JObject issue, JObject application)
        {
            return NamedApplications(issue).Any(named =>
                string.Equals(named["Application"]?.ToString(), (string)application["DisplayName"], StringComparison.OrdinalIgnoreCase)
                && (string.IsNullOrEmpty((string)named["Version"]) || (string)named["Version"] == (string)application["Version"]));
        }

        private static JObject Answer(StatusCode status, string message, IEnumerable<JObject> result = null)
        {
            return new JObject
            {
                ["Status"] = (int)status,
                ["Message"] = message,
                ["Result"] = new JArray(result ?? Enumerable.Empty<JObject>())
            };
        }
    }
}
