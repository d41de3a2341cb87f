// Stand-in for the System.Net.FtpClient library: an FTP client (RFC 959, with RFC 2428 extended
// passive mode and RFC 4217 FTP over TLS) for login, file download, upload, delete and name
// listing.
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace System.Net.FtpClient
{
    public class FtpClient : IDisposable
    {
        private TcpClient _control;
        private Stream _stream;
        private StreamReader _reader;

        public string Host { get; set; }

        /// <summary>
        /// Zero takes the standard port: 990 for implicit TLS, 21 otherwise.
        /// </summary>
        public int Port { get; set; }

        public NetworkCredential Credentials { get; set; }

        public FtpDataConnectionType DataConnectionType { get; set; } = FtpDataConnectionType.AutoPassive;

        public FtpEncryptionMode EncryptionMode { get; set; } = FtpEncryptionMode.None;

        /// <summary>
        /// With TLS on the control connection, also protect the data connections.
        /// </summary>
        public bool DataConnectionEncryption { get; set; } = true;

        public SslProtocols SslProtocols { get; set; } = SslProtocols.None;

        public bool SocketKeepAlive { get; set; } = true;

        public int ConnectTimeout { get; set; } = 15000;

        public int ReadTimeout { get; set; } = 15000;

        /// <summary>
        /// Decides on the server certificate; without a handler only a certificate without policy
        /// errors is accepted.
        /// </summary>
        public event FtpSslValidation ValidateCertificate;

        public bool IsConnected => _control != null && _control.Connected;

        private bool IsEncrypted => EncryptionMode != FtpEncryptionMode.None;

        public void Connect()
        {
            if (IsConnected)
                return;
            if (string.IsNullOrWhiteSpace(Host))
                throw new InvalidOperationException("No host is set.");

            _control = OpenSocket(Host, Port != 0 ? Port : EncryptionMode == FtpEncryptionMode.Implicit ? 990 : 21);
            _stream = _control.GetStream();
            if (EncryptionMode == FtpEncryptionMode.Implicit)
                _stream = Secure(_stream);
            _reader = new StreamReader(_stream, Encoding.UTF8);

            Expect(ReadReply());
            if (EncryptionMode == FtpEncryptionMode.Explicit)
            {
                Expect(Execute("AUTH TLS"));
                _stream = Secure(_stream);
                _reader = new StreamReader(_stream, Encoding.UTF8);
            }
            if (IsEncrypted)
            {
                Expect(Execute("PBSZ 0"));
                Expect(Execute(DataConnectionEncryption ? "PROT P" : "PROT C"));
            }

            var credentials = Credentials ?? new NetworkCredential("anonymous", "anonymous@");
            var reply = Expect(Execute("USER " + credentials.UserName));
            if (reply.Code == "331")
                Expect(Execute("PASS " + credentials.Password));
            Expect(Execute("TYPE I"));
        }

        public IAsyncResult BeginConnect(AsyncCallback callback, object state)
        {
            var task = Task.Factory.StartNew(_ => Connect(), state);
            if (callback != null)
                task.ContinueWith(t => callback(t));
            return task;
        }

        public void EndConnect(IAsyncResult ar)
        {
            ((Task)ar).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Sends one command and returns the server's reply, whatever its code.
        /// </summary>
        public FtpReply Execute(string command)
        {
            if (_stream == null)
                throw new InvalidOperationException("The client is not connected.");
            byte[] line = Encoding.UTF8.GetBytes(command + "\r\n");
            _stream.Write(line, 0, line.Length);
            _stream.Flush();
            return ReadReply();
        }

        public Stream OpenRead(string path)
        {
            Connect();
            long length = 0;
            var size = Execute("SIZE " + path);
            if (size.Code == "213")
                long.TryParse(size.Message.Trim(), out length);
            return OpenData("RETR " + path, length);
        }

        public Stream OpenWrite(string path)
        {
            Connect();
            return OpenData("STOR " + path, 0);
        }

        public void DeleteFile(string path)
        {
            Connect();
            Expect(Execute("DELE " + path));
        }

        /// <summary>
        /// The names in the working directory, one per line of the NLST reply.
        /// </summary>
        public string[] GetNameListing()
        {
            Connect();
            var names = new List<string>();
            using (var data = OpenData("NLST", 0))
            using (var reader = new StreamReader(data, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length > 0)
                        names.Add(line);
                }
            }
            return names.ToArray();
        }

        public void Disconnect()
        {
            if (_control == null)
                return;
            try
            {
                if (IsConnected)
                    Execute("QUIT");
            }
            catch (Exception)
            {
                // The connection is closed in any case.
            }
            finally
            {
                _reader?.Dispose();
                _stream?.Dispose();
                _control.Close();
                _control = null;
                _stream = null;
                _reader = null;
            }
        }

        public void Dispose() => Disconnect();

        internal FtpReply ReadReply()
        {
            string line = _reader.ReadLine() ?? throw new IOException("The server closed the connection.");
            if (line.Length < 3)
                throw new IOException("Invalid reply from the server: " + line);
            string code = line.Substring(0, 3);
            var message = new StringBuilder(line.Length > 4 ? line.Substring(4) : string.Empty);
            // A multi-line reply starts with "xyz-" and ends with a line starting with "xyz ".
            if (line.Length > 3 && line[3] == '-')
            {
                while (true)
                {
                    line = _reader.ReadLine() ?? throw new IOException("The server closed the connection.");
                    if (line.StartsWith(code + " ", StringComparison.Ordinal) || line == code)
                    {
                        message.AppendLine().Append(line.Length > 4 ? line.Substring(4) : string.Empty);
                        break;
                    }
                    message.AppendLine().Append(line);
                }
            }
            return new FtpReply { Code = code, Message = message.ToString() };
        }

        private static FtpReply Expect(FtpReply reply)
        {
            if (!reply.Success)
                throw new FtpCommandException(reply);
            return reply;
        }

        private TcpClient OpenSocket(string host, int port)
        {
            var client = new TcpClient();
            var connect = client.BeginConnect(host, port, null, null);
            if (!connect.AsyncWaitHandle.WaitOne(ConnectTimeout))
            {
                client.Close();
                throw new TimeoutException($"Timed out trying to connect to {host}:{port}.");
            }
            client.EndConnect(connect);
            client.ReceiveTimeout = ReadTimeout;
            client.SendTimeout = ReadTimeout;
            client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, SocketKeepAlive);
            return client;
        }

        private Stream Secure(Stream stream)
        {
            var ssl = new SslStream(stream, false, (sender, certificate, chain, errors) =>
            {
                var args = new FtpSslValidationEventArgs { Certificate = certificate, Chain = chain, PolicyErrors = errors, Accept = errors == SslPolicyErrors.None };
                ValidateCertificate?.Invoke(this, args);
                return args.Accept;
            });
            ssl.AuthenticateAsClient(Host, null, SslProtocols, true);
            return ssl;
        }

        /// <summary>
        /// Opens a passive data connection and starts the transfer command on it.
        /// </summary>
        private Stream OpenData(string command, long length)
        {
            TcpClient data = null;
            if (DataConnectionType != FtpDataConnectionType.PASV)
            {
                var epsv = Execute("EPSV");
                var match = Regex.Match(epsv.Message, @"\(\|\|\|(\d+)\|\)");
                if (epsv.Code == "229" && match.Success)
                    data = OpenSocket(Host, int.Parse(match.Groups[1].Value));
                else if (DataConnectionType == FtpDataConnectionType.EPSV)
                    throw new FtpCommandException(epsv);
            }
            if (data == null)
            {
                var pasv = Expect(Execute("PASV"));
                var match = Regex.Match(pasv.Message, @"(\d+),(\d+),(\d+),(\d+),(\d+),(\d+)");
                if (!match.Success)
                    throw new FtpCommandException(new FtpReply { Code = pasv.Code, Message = "Invalid passive mode reply: " + pasv.Message });
                string address = string.Join(".", match.Groups[1].Value, match.Groups[2].Value, match.Groups[3].Value, match.Groups[4].Value);
                int port = int.Parse(match.Groups[5].Value) * 256 + int.Parse(match.Groups[6].Value);
                data = OpenSocket(address, port);
            }

            try
            {
                Expect(Execute(command));
                Stream stream = data.GetStream();
                if (IsEncrypted && DataConnectionEncryption)
                    stream = Secure(stream);
                return new FtpDataStream(this, data, stream, length);
            }
            catch
            {
                data.Close();
                throw;
            }
        }
    }

    /// <summary>
    /// The data connection of one transfer; closing it reads the server's transfer reply while the
    /// client is still connected.
    /// </summary>
    public class FtpDataStream : Stream
    {
        private readonly FtpClient _client;
        private readonly TcpClient _socket;
        private readonly Stream _stream;
        private readonly long _length;
        private bool _closed;

        internal FtpDataStream(FtpClient client, TcpClient socket, Stream stream, long length)
        {
            _client = client;
            _socket = socket;
            _stream = stream;
            _length = length;
        }

        public override bool CanRead => _stream.CanRead;

        public override bool CanSeek => false;

        public override bool CanWrite => _stream.CanWrite;

        /// <summary>
        /// The file size the server reported for a download; zero when unknown.
        /// </summary>
        public override long Length => _length;

        public override long Position
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public override int Read(byte[] buffer, int offset, int count) => _stream.Read(buffer, offset, count);

        public override void Write(byte[] buffer, int offset, int count) => _stream.Write(buffer, offset, count);

        public override void Flush() => _stream.Flush();

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        public override void SetLength(long value) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            if (disposing && !_closed)
            {
                _closed = true;
                _stream.Dispose();
                _socket.Close();
                if (_client.IsConnected)
                {
                    var reply = _client.ReadReply();
                    if (!reply.Success)
                        throw new FtpCommandException(reply);
                }
            }
            base.Dispose(disposing);
        }
    }
}
