/*
 * Wraps each service call so that a reply with status InvalidTicket triggers one re-login through
 * the callback given at construction. If that re-login succeeds, the same call is repeated once. A
 * shared flag lets only one caller re-login at a time.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Exceptions;

namespace DocuBoard.DAL.Common
{
    public sealed class BradefenWebServiceWithAutoRelogin : BradefenWebService
    {

        /// <summary>
        /// Re-login callback that receives this client and returns true when a new login succeeded;
        /// passing null throws ArgumentNullException.
        /// </summary>
        private readonly Func<BradefenWebService, Task<bool>> _reloginAsync;
        /// <summary>
        /// 0 while idle and 1 while a re-login runs; it is only changed through Interlocked.
        /// </summary>
        private int _reloginRunning;

        /// <summary>
        /// The client of the current connection settings (ConnectionGenericRestfulService's instance).
        /// </summary>
        public static BradefenWebServiceWithAutoRelogin Instance => ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance;

        public BradefenWebServiceWithAutoRelogin(string url, Func<BradefenWebService, Task<bool>> reloginAsync, ProxyInformation proxyInformation = null) : base(url, proxyInformation)
        {
            _reloginAsync = reloginAsync ?? throw new ArgumentNullException(nameof(reloginAsync));
        }

        public async Task<T> CallAsync<T>(System.Linq.Expressions.Expression<Func<IBradefenRestService, Task<T>>> executeMethod, TaldaLia.Bradefen.WebServices.Connections.Serializer.ContentType contentTypeOverride = null, CancellationToken token = default)
        {
            var response = await base.CallAsync(executeMethod, contentTypeOverride, token).ConfigureAwait(false);

            if (response is Response msg && msg.Status == StatusCode.InvalidTicket)
            {
                // Only the caller that switches the flag from 0 to 1 re-logs in. A concurrent
                // caller that also got InvalidTicket gets its original response back without
                // waiting.
                if (Interlocked.CompareExchange(ref _reloginRunning, 1, 0) == 0)
                {
                    try
                    {
                        bool ok = await _reloginAsync(this).ConfigureAwait(false);
                        if (ok)
                        {
                            response = await base.CallAsync(executeMethod, contentTypeOverride, token).ConfigureAwait(false);
                        }
                    }
                    finally
                    {
                        // Reset in finally, so a callback that fails or throws does not leave
                        // re-login blocked for later calls.
                        Interlocked.Exchange(ref _reloginRunning, 0);
                    }
                }
            }

            return response;
        }
    }
}
