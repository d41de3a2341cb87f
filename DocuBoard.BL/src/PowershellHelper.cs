/*
 * Opens a remote PowerShell runspace over WinRM by trying each authentication mechanism, endpoint
 * URI and shell URI in turn until one opens. GetWorkingRunspace drives the search and
 * TryGetRunspace makes one attempt. GetCombination and RememberCombination share a record of each
 * attempt's result, so later calls skip combinations that already failed. The record is wiped once
 * a whole search fails, so the next search retries everything.
 */
namespace DocuBoard.BL;

using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security;

using DevExpress.Mvvm.Native;

using DocuBoard.Common.Helper;
using DocuBoard.Logging;

using Zenvirix.MVVM.Util.Util.Extensions;

public static class PowershellHelper
{
    /// <summary>
    /// Maps a full attempt (domain, user, password, mechanism, URI, shell URI) to its Result; a key
    /// is present only after that combination has been tried.
    /// </summary>
    private static Dictionary<Tuple<string, string, string, AuthenticationMechanism, Uri, string>, Result>
        _rememberedCombinations =
            new Dictionary<Tuple<string, string, string, AuthenticationMechanism, Uri, string>, Result>();

    /// <summary>
    /// Loops over mechanisms outermost, then URIs, then shell URIs. With two mechanisms, two URIs
    /// and one shell URI there are up to four attempts, and both URIs are tried with the first
    /// mechanism before the second mechanism is used.
    /// </summary>
    public static Result<Runspace> GetWorkingRunspace(
        string domain,
        string username,
        string password,
        ICollection<AuthenticationMechanism> authenticationMechanisms,
        ICollection<Uri> uris,
        ICollection<string> shellUris
    )
    {
        foreach (var authenticationMechanism in authenticationMechanisms)
        {
            foreach (var uri in uris)
            {
                foreach (var shellUri in shellUris)
                {
                    var trial = GetCombination(domain, username, password, authenticationMechanism, uri, shellUri);

                    // A null trial means untried. A remembered success is tried again rather than
                    // reused, since only the Result is stored, not the runspace.
                    if (trial != null && trial.IsError)
                    {
                        continue;
                    }

                    var tryGetRunspace =
                        TryGetRunspace(domain, username, password, authenticationMechanism, uri, shellUri);
                    // Recorded before the success check, so failures are kept and skipped by later
                    // calls.
                    RememberCombination(domain, username, password, authenticationMechanism, uri, shellUri,
                        tryGetRunspace);

                    if (tryGetRunspace.IsSuccess)
                    {
                        DocuBoardLogging.DocuBoardBllLogger.Info("New winRM connection successfully opened.");
                        return tryGetRunspace;
                    }
                }
            }
        }

        // Resetting the record after a full failure lets the next call try every combination
        // again.
        _rememberedCombinations =
            new Dictionary<Tuple<string, string, string, AuthenticationMechanism, Uri, string>, Result>();
        return Result<Runspace>.AsError("Could not open a winRM connection to the host");
    }

    public static Result<Runspace> TryGetRunspace(
        string domain,
        string username,
        string password,
        AuthenticationMechanism authentication,
        Uri uri,
        string shellUri
    )
    {
        try
        {
            var credential = new PSCredential(
                $@"{domain}\{username}",
                GetSecurePassword(password)
            );

            var connectionInfo = new WSManConnectionInfo(uri, shellUri, credential);
            connectionInfo.AuthenticationMechanism = authentication;

            var runspace = RunspaceFactory.CreateRunspace(connectionInfo);

            // The open is bounded to ten seconds; exceptions from the open or from RunWithTimeout
            // fall to the catch blocks and become an error Result.
            FunctionExtensions.RunWithTimeout(() => { runspace.Open(); }, TimeSpan.FromSeconds(10),
                "Could not open WinRM connection");

            return Result<Runspace>.AsSuccess(runspace);
        }
        catch (PSInvalidOperationException ex)
        {
            // PowerShell errors carry an error record whose FullyQualifiedErrorId goes into the
            // log message; other exceptions are logged without it.
            var message =
                $"Opening a {Enum.GetName(typeof(AuthenticationMechanism), authentication)} winRM connection to {uri} {shellUri} was unsuccessful due to {ex.ErrorRecord.FullyQualifiedErrorId}.";
            DocuBoardLogging.DocuBoardBllLogger.Warn(message, ex);

            return Result<Runspace>.FromException(ex);
        }
        catch (Exception ex)
        {
            var message =
                $"Opening a {Enum.GetName(typeof(AuthenticationMechanism), authentication)} winRM connection to {uri} {shellUri} was unsuccessful.";
            DocuBoardLogging.DocuBoardBllLogger.Warn(message, ex);

            return Result<Runspace>.FromException(ex);
        }
    }

    /// <summary>
    /// Copies the plain password one character at a time into a SecureString for PSCredential.
    /// </summary>
    private static SecureString GetSecurePassword(string password)
    {
        var securePwd = new SecureString();

        password.ForEach(securePwd.AppendChar);

        return securePwd;
    }

    private static Result GetCombination(
        string domain,
        string username,
        string password,
        AuthenticationMechanism authenticationMechanism,
        Uri uri,
        string shellUri
    )
    {
        var combination =
            Tuple.Create(domain, username, password, authenticationMechanism, uri, shellUri);
        // Returns null when the combination has not been tried, which the caller treats
        // differently from an error.
        if (_rememberedCombinations.TryGetValue(combination, out var isWorking))
        {
            return isWorking;
        }

        return null;
    }

    private static void RememberCombination(
        string domain,
        string username,
        string password,
        AuthenticationMechanism authenticationMechanism,
        Uri uri,
        string shellUri,
        Result isWorking
    )
    {
        var combination =
            Tuple.Create(domain, username, password, authenticationMechanism, uri, shellUri);
        try
        {
            // Builds a copy with the new entry and then swaps the reference. If the key is already
            // present, the initializer's Add throws and the empty catch swallows it, so the
            // earlier Result stays. For example, a combination stored as a success keeps that
            // entry even if a retry fails.
            _rememberedCombinations = new Dictionary<Tuple<string, string, string, AuthenticationMechanism, Uri, string>,
                Result>(_rememberedCombinations) { { combination, isWorking } };
        }
        catch
        {
        }
    }
}
