/*
 * Talks to a remote SOAP license service over HTTPS. One call generates a license for a business
 * account, another discontinues a subscription by its reference number, and a helper maps the
 * account's fields onto the service's customer record. Each call builds its own binding and client
 * and sends a fresh auth object. That object's signature is an HMAC-SHA256 of the login ID plus
 * the current timestamp, keyed with the key bytes prepared in the constructor. The two auth types
 * come from separate generated proxies but carry the same three values.
 */
using System;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.GDataDiscontinue;
using DocuBoard.WPF.GDataGenerateLicenseProductive;
using Zenvirix.MVVM.Util.Interfaces;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.AntiVirManagment.GDataSettings;

public class GDataConnectionManager
{

    /// <summary>
    /// The key is encoded to bytes once and reused for every signature, and the login ID also forms
    /// the start of each signed string.
    /// </summary>
    readonly byte[] _keyBytes;
    readonly string _user;
    public GDataConnectionManager()
    {
        _user = "<GDATA_LOGIN_ID>";
        _keyBytes = StringEncode("<GDATA_SIGNING_KEY>");
    }

    public async Task<generatelicenseResponse1> CreateGDataBusinessAccount(generate generate)
    {
        // Any failure, such as a connection or SOAP fault, is shown to the user in an error box
        // with the exception message, and the method then returns null, so callers must check for
        // null.
        try
        {
            BasicHttpsBinding serverBinding = new BasicHttpsBinding();
            EndpointAddress address = new EndpointAddress("https://sofortschutz.gdata.de/services/soapserver.php");

            licenseTypeClient client = new licenseTypeClient(serverBinding, address);

            // The auth is built right before the call, so its timestamp is current when the
            // request goes out.
            var response = await client.generatelicenseAsync(GenerateLicenseAuth(), generate);

            return response;
        }
        catch (Exception e)
        {
            IoC.Get<IMessageManager>().ShowError(LocalizedStrings.GDataConnectionManager_CreateGDataBusinessAccount_Der_folgende_Fehler_ist_beim + Environment.NewLine +
                                                 e.Message,
                                                 LocalizedStrings.GDataConnectionManager_CreateGDataBusinessAccount_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
            return null;
        }
    }

    public async Task<discontinueResponse1> DeleteGDataBusinessAccount(GDataBusinessAccount account)
    {
        // Nothing is caught here, so service and connection exceptions reach the caller instead of
        // being shown in a message box as in the create method.
        BasicHttpsBinding serverBinding = new BasicHttpsBinding();
        EndpointAddress address = new EndpointAddress("https://sofortschutz.gdata.de/services/soapserver.php");

        discontinueTypeClient client = new discontinueTypeClient(serverBinding, address);

        // The subscription is terminated as of the current local time, formatted the same way as
        // the auth timestamp.
        var response = await client.discontinueAsync(DiscontinueAuth(), new subscription
        {
            terminateOn = GetCurrentTimeStampString(),
            identifier = account.ReferenceNumber
        });

        return response;
    }

    public customer BusinessAccountToCustomer(GDataBusinessAccount account)
    {
        // Any title other than Mr or Company ends up as "F", because the default already equals
        // the Mrs case.
        var salutation = "F";
        switch (account.Title)
        {
            case GDataTitle.Mr:
                salutation = "M";
                break;
            case GDataTitle.Mrs:
                salutation = "F";
                break;
            case GDataTitle.Company:
                salutation = "C";
                break;
        }
            
        var cus = new customer
        {
            addition = account.AddressSuffix,
            city = account.City,
            company = account.Company,
            country = account.Country,
            email = account.EMail,
            firstName = account.FirstName,
            lastName = account.LastName,
            postCode = account.Zip,
            salutation = salutation,
            street = account.Street,
        };

        return cus;
    }

    private DocuBoard.WPF.GDataGenerateLicenseProductive.auth GenerateLicenseAuth()
    {
        (string timestampString, string signatureString) = GenerateAuthData();

        var auth = new DocuBoard.WPF.GDataGenerateLicenseProductive.auth()
        {
            dateTime = timestampString,
            loginId = _user,
            signature = signatureString
        };

        return auth;
    }

    private DocuBoard.WPF.GDataDiscontinue.auth DiscontinueAuth()
    {
        (string timestampString, string signatureString) = GenerateAuthData();

        var auth = new DocuBoard.WPF.GDataDiscontinue.auth()
        {
            dateTime = timestampString,
            loginId = _user,
            signature = signatureString
        };

        return auth;
    }

    private (string timestampString, string signatureString) GenerateAuthData()
    {
        string timestampString = GetCurrentTimeStampString();

        // The login ID and timestamp are joined with no separator, and the same timestamp string
        // is returned for the auth's dateTime field, so the signed text and the sent timestamp
        // always match.
        string signingString = _user + timestampString;
        byte[] signingBytes = StringEncode(signingString);

        byte[] hash = HashHMAC(_keyBytes, signingBytes);

        string signatureString = HashEncode(hash);

        return (timestampString, signatureString);
    }

    private static byte[] StringEncode(string text)
    {
        // Characters outside ASCII are replaced by '?' rather than causing an error.
        var encoding = new ASCIIEncoding();
        return encoding.GetBytes(text);
    }

    private static string HashEncode(byte[] hash)
    {
        // BitConverter gives upper-case pairs joined by dashes: bytes 0xAB, 0x01 give "AB-01",
        // which becomes "ab01". A 32-byte SHA-256 HMAC therefore yields 64 hex characters.
        return BitConverter.ToString(hash).Replace("-", "").ToLower();
    }

    private static byte[] HashHMAC(byte[] key, byte[] message)
    {
        var hash = new HMACSHA256(key);
        return hash.ComputeHash(message);
    }

    private static string GetCurrentTimeStampString()
    {
        // Uses local time, not UTC, with no fractional seconds or offset, and the "T" is copied
        // literally between the date and the time.
        return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
    }
}
