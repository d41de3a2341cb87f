/*
 * Converts the service's Response objects into one of three shapes. The DocuBoard Result types
 * report Error and InvalidTicket as error results. The Bradefen BL Result types throw a
 * BradefenResponseException on Error and turn a non-default message code into a warning. The
 * ThrowIfError methods return the raw data and throw on any status but OK. Generic variants either
 * pass the response's Result list through whole, typed as List or IList, or take its first item
 * via FirstOrDefault.
 */
using Bradefen.Host.Messages;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common.Exceptions;
using System.Collections.Generic;
using System.Linq;

using Result = DocuBoard.Common.Helper.Result;

namespace DocuBoard.DAL.Common.Extensions;
using Bradefen = global::Bradefen;

/// <summary>
/// Maps web service responses either to result objects or to a thrown BradefenResponseException,
/// depending on which method is called.
/// </summary>
public static class ResponseExtensions
{
    /// <summary>
    /// Error maps to an error carrying the server message and code. InvalidTicket maps to a fixed
    /// "Invalid Ticket" error that drops the server message. Every other status, not just OK,
    /// becomes a success that keeps the message and code.
    /// </summary>
    public static Result ToResult(this Response response) =>
        response.Status == StatusCode.Error
            ? Result.AsError(response.Message, "", response?.MessageCode)
            : response.Status == StatusCode.InvalidTicket
                ? Result.AsError("Invalid Ticket")
                : Result.AsSuccess(response.Message, response.MessageCode);

    /// <summary>
    /// The list form of ToResult, under the name some callers use.
    /// </summary>
    public static Result<List<T>> ToListResult<T>(this Response<T> response) => response.ToResult();

    /// <summary>
    /// Same branching as the non-generic ToResult; on success the response's Result list is passed
    /// through as it is.
    /// </summary>
    public static Result<List<T>> ToResult<T>(this Response<T> response) =>
        response.Status == StatusCode.Error
            ? Result<List<T>>.AsError(response.Message, response?.MessageCode)
            : response.Status == StatusCode.InvalidTicket
                ? Result<List<T>>.AsError("Invalid Ticket")
                : Result<List<T>>.AsSuccess(response.Result, response.Message, response.MessageCode);

    /// <summary>
    /// Identical to ToResult&lt;T&gt;, except that the list is typed as IList.
    /// </summary>
    public static Result<IList<T>> ToIListResult<T>(this Response<T> response) =>
        response.Status == StatusCode.Error
            ? Result<IList<T>>.AsError(response.Message, response?.MessageCode)
            : response.Status == StatusCode.InvalidTicket
                ? Result<IList<T>>.AsError("Invalid Ticket")
                : Result<IList<T>>.AsSuccess(response.Result, response.Message, response.MessageCode);

    /// <summary>
    /// Only the first item is kept: a Result of three items yields the first, and an empty list
    /// yields default(T), null for reference types, still reported as success.
    /// </summary>
    public static Result<T> ToSingleResult<T>(this Response<T> response) =>
        response.Status == StatusCode.Error
            ? Result<T>.AsError(response.Message, response?.MessageCode)
            : response.Status == StatusCode.InvalidTicket
                ? Result<T>.AsError("Invalid Ticket")
                : Result<T>.AsSuccess(response.Result.FirstOrDefault(), response.Message, response.MessageCode);

    /// <summary>
    /// Stricter than ToResult: any status other than OK, including InvalidTicket, throws, and the
    /// exception carries the whole response.
    /// </summary>
    public static void ThrowIfError(this Response response)
    {
        if (response.Status != StatusCode.OK)
        {
            throw new BradefenResponseException(response);
        }
    }

    /// <summary>
    /// Forwards to ToResult, so it shares its mapping exactly.
    /// </summary>
    public static Result AsResult(this Response response) => response.ToResult();

    /// <summary>
    /// The page the server answers, as it is: its items, Count and PageCount.
    /// </summary>
    public static Result<Bradefen.Data.Lists.PagingList<T>> ToPagingResult<T>(this Response<Bradefen.Data.Lists.PagingList<T>> response) =>
        response.ToSingleResult();

    public static List<T> ToListThrowIfError<T>(this Response<T> response) => response.ThrowIfError();

    public static List<T> ThrowIfError<T>(this Response<T> response)
    {
        if (response.Status != StatusCode.OK)
        {
            throw new BradefenResponseException(response);
        }

        // Reached only for OK, so callers get the list without checking the status themselves.
        return response.Result;
    }

    public static T SingleThrowIfError<T>(this Response<T> response)
    {
        if (response.Status != StatusCode.OK)
        {
            throw new BradefenResponseException(response);
        }

        // An OK response with an empty list returns default(T) rather than throwing.
        return response.Result.FirstOrDefault();
    }

    /// <summary>
    /// Error throws instead of returning a result, and InvalidTicket becomes an error result.
    /// Otherwise the message code decides: anything but DefaultMessage gives a warning with message
    /// and code, while DefaultMessage gives a bare success that drops the message.
    /// </summary>
    public static Bradefen.Interfaces.BL.Result ToBradefenResult(this Response response) =>
        response.Status == StatusCode.Error
            ? throw new BradefenResponseException(response)
            : response.Status == StatusCode.InvalidTicket
                ? Bradefen.Interfaces.BL.Result.AsError("Invalid Ticket")
                : response.MessageCode != Bradefen.Interfaces.BL.DefaultMessageCodes.DefaultMessage
                    ? Bradefen.Interfaces.BL.Result.AsWarning(response.Message, (int?) response.MessageCode)
                    : Bradefen.Interfaces.BL.Result.AsSuccess();

    /// <summary>
    /// Same branching as the non-generic ToBradefenResult; a warning still carries the data.
    /// </summary>
    public static Bradefen.Interfaces.BL.Result<List<T>> ToBradefenResult<T>(this Response<T> response) =>
        response.Status == StatusCode.Error
            ? throw new BradefenResponseException(response)
            : response.Status == StatusCode.InvalidTicket
                ? Bradefen.Interfaces.BL.Result<List<T>>.AsError("Invalid Ticket")
                : response.MessageCode != Bradefen.Interfaces.BL.DefaultMessageCodes.DefaultMessage
                    ? Bradefen.Interfaces.BL.Result<List<T>>.AsWarning(response.Result, response.Message, (int?) response.MessageCode)
                    : Bradefen.Interfaces.BL.Result<List<T>>.AsSuccess(response.Result);

    /// <summary>
    /// Same as the generic ToBradefenResult, with the list typed as IList.
    /// </summary>
    public static Bradefen.Interfaces.BL.Result<IList<T>> ToBradefenIListResult<T>(this Response<T> response) =>
        response.Status == StatusCode.Error
            ? throw new BradefenResponseException(response)
            : response.Status == StatusCode.InvalidTicket
                ? Bradefen.Interfaces.BL.Result<IList<T>>.AsError("Invalid Ticket")
                : response.MessageCode != Bradefen.Interfaces.BL.DefaultMessageCodes.DefaultMessage
                    ? Bradefen.Interfaces.BL.Result<IList<T>>.AsWarning(response.Result, response.Message, (int?) response.MessageCode)
                    : Bradefen.Interfaces.BL.Result<IList<T>>.AsSuccess(response.Result);

    /// <summary>
    /// Both the warning and the success branch take the first item via FirstOrDefault, so an empty
    /// list gives default(T).
    /// </summary>
    public static Bradefen.Interfaces.BL.Result<T> ToSingleBradefenResult<T>(this Response<T> response) =>
        response.Status == StatusCode.Error
            ? throw new BradefenResponseException(response)
            : response.Status == StatusCode.InvalidTicket
                ? Bradefen.Interfaces.BL.Result<T>.AsError("Invalid Ticket")
                : response.MessageCode != Bradefen.Interfaces.BL.DefaultMessageCodes.DefaultMessage
                    ? Bradefen.Interfaces.BL.Result<T>.AsWarning(response.Result.FirstOrDefault(), response.Message, (int?) response.MessageCode)
                    : Bradefen.Interfaces.BL.Result<T>.AsSuccess(response.Result.FirstOrDefault());
}
