/*
 * Holds the connection details the RDP view reads when it builds its client, plus two flags that
 * the view sets and clears to block or allow rebuilding. The creation time is recorded in the
 * constructor. LogConnectionDuration writes an end-of-RDP log entry with the time elapsed since
 * then and raises the log-written event for the same item.
 */
using System;
using System.Threading.Tasks;
using AxMSTSCLib;
using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Core.Extensions;
using DevExpress.Mvvm;
using MsgReader;

namespace Bradefen.Controls.PasswordManager.Dialogs;

public class RDPViewModel : BindableBase
{
    private readonly IPasswordManagerConnector _passwordManagerConnector;
    private readonly int _itemI3D;

    private string _host;
    private string _port;
    private string _domain;
    private string _userName;
    private string _password;
    private bool _isDisconnected;
    private bool _isWrongCredentials;
    
    /// <summary>
    /// Set once at construction, so the duration counts from creation of the view model; created at
    /// 10:00:00 and logged at 10:45:30 gives a 45 min 30 s span.
    /// </summary>
    private readonly DateTime _connectedAt;

    public string Host
    {
        get => _host;
        set => SetProperty(ref _host, value);
    }

    public string Port
    {
        get => _port;
        set => SetProperty(ref _port, value);
    }

    public string Domain
    {
        get => _domain;
        set => SetProperty(ref _domain, value);
    }

    public string UserName
    {
        get => _userName;
        set => SetProperty(ref _userName, value);
    }

    public string Password
    {
        get => _password;
        set => SetProperty(ref _password, value);
    }

    /// <summary>
    /// Set by the view on a listed disconnect code; while true the view will not rebuild the
    /// client.
    /// </summary>
    public bool IsDisconnected
    {
        get => _isDisconnected;
        set => SetProperty(ref _isDisconnected, value);
    }

    /// <summary>
    /// Set by the view on an authentication warning or a credential disconnect reason, and cleared
    /// when new credentials are submitted.
    /// </summary>
    public bool IsWrongCredentials
    {
        get => _isWrongCredentials;
        set => SetProperty(ref _isWrongCredentials, value); 
    }

    public RDPViewModel(IPasswordManagerConnector passwordManagerConnector,
        int itemI3D,
        string host,
        string port,
        string domain,
        string userName,
        string password)
    {
        _passwordManagerConnector = passwordManagerConnector;
        _itemI3D = itemI3D;
        Host = host;
        Port = port;
        Domain = domain;
        UserName = userName;
        Password = password;

        _connectedAt = DateTime.Now;
    }

    public async Task LogConnectionDuration()
    {
        var duration = DateTime.Now.Subtract(_connectedAt);
        await _passwordManagerConnector.NewLogEntry(Bradefen.Interfaces.PasswordManager.PasswordManagerLogActionKind.EndRdp, _itemI3D,
            $"Verbindungsdauer: {duration.ToReadableDuration()}");
        
        // Raised only after the awaited log write has completed.
        PasswordManagerEvents.FireLogWritten(new LogWrittenEventArgs(_itemI3D));
    }
}
