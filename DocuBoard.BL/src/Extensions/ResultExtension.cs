/*
 * Converts a DocuBoard result into the Bradefen result type, mapping its error, success or warning
 * state and carrying over data and message as each case needs.
 */
using Bradefen.Interfaces.BL;
using DocuBoard.Common.Helper;

namespace DocuBoard.BL.Extensions
{
    /// <summary>
    /// Converter from <see cref="DocuBoard.Common.Helper.Result{T}"/> to <see cref="Bradefen.Interfaces.BL.Result{T}"/>
    /// </summary>
    public static class ResultExtension
    {
        /// <summary>
        /// Converter from <see cref="DocuBoard.Common.Helper.Result{T}"/> to <see cref="Bradefen.Interfaces.BL.Result{T}"/>
        /// </summary>
        public static global::Bradefen.Interfaces.BL.Result<T> ToBradefenResult<T>(this DocuBoard.Common.Helper.Result<T> result)
        {
            // Error is checked first, so it wins if a result reports both error and success; only
            // the message is passed on.
            if (result.IsError)
            {
                return global::Bradefen.Interfaces.BL.Result<T>.AsError(result.Message);
            }

            if (result.IsSuccess)
            {
                return global::Bradefen.Interfaces.BL.Result<T>.AsSuccess(result.Data);
            }
            
            return global::Bradefen.Interfaces.BL.Result<T>.AsWarning(result.Data, result.Message);
        }
    }
}
