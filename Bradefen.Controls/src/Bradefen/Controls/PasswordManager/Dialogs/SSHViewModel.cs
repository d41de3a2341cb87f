/*
 * Drives a simple SSH console. ConnectSSH opens an SSH.NET client on a background task.
 * ExecuteSSHInput runs the typed command on another background task and appends a prompt line and
 * the output to SSHOutput. LogConnectionDuration records how long the session lasted.
 * ExecuteSSHInput relies on SshClient having been set and connected by ConnectSSH first.
 */
using System;
using System.Threading.Tasks;
using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Core.Extensions;
using DevExpress.Mvvm;
using Renci.SshNet;

namespace Bradefen.Controls.PasswordManager.Dialogs;

public class SSHViewModel : BindableBase
{
    private readonly IPasswordManagerConnector _passwordManagerConnector;
    private readonly int _itemI3D;

    private string _host;
    public string Host
    {
        get => _host;
        set => SetProperty(ref _host, value);
    }

    private string _port;
    public string Port
    {
        get => _port;
        set => SetProperty(ref _port, value);
    }

    private string _userName;
    public string UserName
    {
        get => _userName;
        set => SetProperty(ref _userName, value);
    }

    private string _password;
    public string Password
    {
        get => _password;
        set => SetProperty(ref _password, value);
    }
    
    private SshClient _sshClient;
    public SshClient SshClient
    {
        get => _sshClient;
        set => SetProperty(ref _sshClient, value);
    }
    
    private string _sshLoginError;
    public string SSHLoginError
    {
        get => _sshLoginError;
        set => SetProperty(ref _sshLoginError, value);
    }
    
    private string _sshOutput;
    public string SSHOutput
    {
        get => _sshOutput;
        set => SetProperty(ref _sshOutput, value);
    }
    
    private string _sshInput;
    public string SSHInput
    {
        get => _sshInput;
        set => SetProperty(ref _sshInput, value);
    }

    /// <summary>
    /// Stamped only when Connect succeeds, so the logged duration covers the live session.
    /// </summary>
    private DateTime _connectedAt;

    public SSHViewModel(IPasswordManagerConnector passwordManagerConnector,
        int itemI3D,
        string host,
        string port,
        string userName,
        string password)
    {
        _passwordManagerConnector = passwordManagerConnector;
        _itemI3D = itemI3D;
        Host = host;
        Port = port;
        UserName = userName;
        Password = password;
    }
    
    public void ConnectSSH()
    {
        Task.Run(() =>
        {
            // A blank Port uses the constructor without a port; otherwise Port is parsed, e.g.
            // "2222". Parsing happens before the try, so a parse exception does not reach
            // SSHLoginError.
            SshClient = string.IsNullOrWhiteSpace(Port)
                ? new SshClient(Host, UserName, Password)
                : new SshClient(Host, Convert.ToInt32(Port), UserName, Password);

            try
            {
                SshClient.Connect();
                SSHOutput += $"Connection succesfully established!\n";
                _connectedAt = DateTime.Now;
            }
            catch (Exception e)
            {
                // The client object stays assigned even when Connect fails.
                SSHLoginError = e.Message;
            }
        });
    }

    public void ExecuteSSHInput()
    {
        Task.Run(() =>
        {
            // pwd runs as its own command to build the prompt, and newlines become spaces, so
            // "/home/user\n" gives "user@host:/home/user  $ ls".
            var path = SshClient.RunCommand("pwd");
            SSHOutput += $"{SshClient.ConnectionInfo.Username}@{SshClient.ConnectionInfo.Host}:{path.Result.Replace('\n', ' ')} $ {SSHInput}{Environment.NewLine}";
            var result = SshClient.RunCommand(SSHInput);
            // Standard output and then error text follow the prompt line, and SSHInput is cleared
            // only after both commands finish.
            SSHOutput += result.Result;
            SSHOutput += result.Error;
            SSHInput = "";    
        });
    }
    
    /// <summary>
    /// Same pattern as the RDP view model, but logged as an SSH end entry.
    /// </summary>
    public async Task LogConnectionDuration()
    {
        var duration = DateTime.Now.Subtract(_connectedAt);
        await _passwordManagerConnector.NewLogEntry(Bradefen.Interfaces.PasswordManager.PasswordManagerLogActionKind.EndSsh, _itemI3D,
            $"Verbindungsdauer: {duration.ToReadableDuration()}");
        
        PasswordManagerEvents.FireLogWritten(new LogWrittenEventArgs(_itemI3D));
    }
}
