/*
 * Compares a service version string with the client version fixed in the code and returns an error
 * naming whichever side is outdated.
 */
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Logging;

namespace DocuBoard.DAL.Common
{
    public static class WebServiceConnectionHelper
    {
        public static Result CheckWebserviceVersionCompatibility(string webserviceVersion)
        {
            if (!string.IsNullOrWhiteSpace(webserviceVersion))
            {
                string[] localVersion = "11.0.2603".Split('.');
                string[] webServiceVersion = webserviceVersion.Split('.');

                // Compares the first three parts as integers from left to right, and the first
                // difference decides. For 11.0.2500 the third part is lower, giving the
                // outdated-webservice error; for 11.1.0 the second part is higher, giving the
                // outdated-client error. Fewer than three parts, or a non-numeric part, makes this
                // throw.
                for (int i = 0; i < 3; i++)
                {
                    if (int.Parse(localVersion[i]) > int.Parse(webServiceVersion[i]))
                    {
                        return Result.AsError("Achtung! Webservice-Version veraltet!\nBitte updaten Sie Ihren Webservice, ansonsten können Fehler auftreten.");
                    }

                    if (int.Parse(localVersion[i]) < int.Parse(webServiceVersion[i]))
                    {
                        return Result.AsError("Achtung! Client-Version veraltet!\nBitte updaten Sie Ihren Client, ansonsten können Fehler auftreten.");
                    }
                }
            }

            return Result.AsSuccess();
        }
    }
}
