// Stand-in for the System.Net.FtpClient library: the settings, events and errors of its FTP
// client, as far as DocuBoard's driver depot uses them.
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace System.Net.FtpClient
{
    public enum FtpDataConnectionType
    {
        /// <summary>
        /// Extended passive mode, falling back to plain passive mode when the server refuses it.
        /// </summary>
        AutoPassive,
        PASV,
        EPSV
    }

    public enum FtpEncryptionMode
    {
        None,
        /// <summary>
        /// TLS from the first byte (usually port 990).
        /// </summary>
        Implicit,
        /// <summary>
        /// Plain connection switched to TLS with AUTH TLS.
        /// </summary>
        Explicit
    }

    public delegate void FtpSslValidation(FtpClient control, FtpSslValidationEventArgs e);

    public class FtpSslValidationEventArgs : EventArgs
    {
        public X509Certificate Certificate { get; internal set; }

        public X509Chain Chain { get; internal set; }

        public SslPolicyErrors PolicyErrors { get; internal set; }

        public bool Accept { get; set; }
    }

    /// <summary>
    /// A reply of the server: the three-digit code and the text after it.
    /// </summary>
    public class FtpReply
    {
        public string Code { get; internal set; }

        public string Message { get; internal set; }

        public bool Success => Code != null && (Code[0] == '1' || Code[0] == '2' || Code[0] == '3');
    }

    /// <summary>
    /// The server refused a command (a 4xx or 5xx reply).
    /// </summary>
    public class FtpCommandException : Exception
    {
        public FtpCommandException(FtpReply reply) : base(reply.Message)
        {
            CompletionCode = reply.Code;
        }

        public string CompletionCode { get; }
    }
}
