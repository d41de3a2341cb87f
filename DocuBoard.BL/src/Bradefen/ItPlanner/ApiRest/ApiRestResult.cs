using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using DocuBoard.DAL.Common;
using TaldaLia.Bradefen.WebServices.Connections;

namespace DocuBoard.BL.Bradefen.ItPlanner.ApiRest
{
    /// <summary>
    /// The outcome of an IT planner web service call: IsOkay when the service answered OK.
    /// </summary>
    public class ApiRestResult
    {
        public bool IsOkay { get; set; }
    }

    /// <summary>
    /// An outcome with the answer's data in Data.Data; Data is null unless the call is okay.
    /// </summary>
    public class ApiRestResult<T> : ApiRestResult
    {
        public ApiRestData<T> Data { get; set; }
    }

    public class ApiRestData<T>
    {
        public T Data { get; set; }
    }

    /// <summary>
    /// Runs the *_Rest calls through the web service and wraps the answer.
    /// </summary>
    internal static class ApiRestCall
    {
        internal static async Task<ApiRestResult> Run(Expression<Func<IBradefenRestService, Task<Response>>> call)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(call);
            return new ApiRestResult { IsOkay = response.Status == StatusCode.OK };
        }

        internal static async Task<ApiRestResult<List<T>>> List<T>(Expression<Func<IBradefenRestService, Task<Response<T>>>> call)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(call);
            return Wrap(response, response.Result);
        }

        internal static async Task<ApiRestResult<T>> Single<T>(Expression<Func<IBradefenRestService, Task<Response<T>>>> call)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(call);
            return Wrap(response, response.Result.FirstOrDefault());
        }

        private static ApiRestResult<TData> Wrap<TData>(Response response, TData data)
        {
            var okay = response.Status == StatusCode.OK;
            return new ApiRestResult<TData> { IsOkay = okay, Data = okay ? new ApiRestData<TData> { Data = data } : null };
        }

        internal static Request<T> With<T>(T data) => new Request { Ticket = DocuBoard.Common.Extensions.TicketManager.Ticket }.SetReqObject(data);
    }
}
