/*
 * Hosts an embedded Remote Desktop ActiveX client inside a WindowsFormsHost and builds, reconnects
 * or replaces it when the data context changes, the control is resized or the user asks to
 * reconnect. All connection details come from the RDPViewModel in DataContext. The view writes the
 * IsDisconnected and IsWrongCredentials flags back to that view model, and while either flag is
 * set RecreateRdpClient does nothing until a reconnect handler clears it. Resize events go through
 * a DelayedAction with a 200 ms delay rather than rebuilding directly.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AxMSTSCLib;
using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Core.Utils;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;
using MessageBoxResult = System.Windows.MessageBoxResult;
using RoutedEventArgs = System.Windows.RoutedEventArgs;
using SizeChangedEventArgs = System.Windows.SizeChangedEventArgs;
using UserControl = System.Windows.Controls.UserControl;

namespace Bradefen.Controls.PasswordManager.Dialogs;

public partial class RDPView : UserControl
{
    private readonly DelayedAction _recreateControlAfterResizeAction;
    /// <summary>
    /// Read on every access, so it reflects the current DataContext rather than a cached instance.
    /// </summary>
    private RDPViewModel _rdpViewModel => DataContext as RDPViewModel;
    /// <summary>
    /// Disconnect reasons that mark the view model as disconnected; reasons outside this list and
    /// the two credential reasons leave the state unchanged.
    /// </summary>
    private readonly int[] _rdpErrorCodes = new[] {0x4, 0x104, 0x108, 0x204,0x508, 0x520, 0x604};
    
    public RDPView()
    {
        InitializeComponent();

        _recreateControlAfterResizeAction = new DelayedAction(RecreateRdpClient);
    }

    private void UserControl_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
    {
        RecreateRdpClient();
    }
    
    private void RDPView_OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        // Each size change schedules the rebuild 200 ms out instead of rebuilding immediately.
        _recreateControlAfterResizeAction.Delay(TimeSpan.FromMilliseconds(200));
    }

    private void ReconnectButton_Click(object sender, RoutedEventArgs e)
    {
        // Cleared first, because RecreateRdpClient returns early while this flag is set.
        _rdpViewModel.IsDisconnected = false;
        RecreateRdpClient();
    }

    private void RecreateRdpClient()
    {
        // Either flag means the user must act first, which also stops resize and data-context
        // events from restarting a failed session.
        if(_rdpViewModel.IsDisconnected || _rdpViewModel.IsWrongCredentials)
            return;

        // The casts truncate, so a size of 0.6 px counts as 0 and the build waits until layout
        // gives the control a real size.
        if ((int)ActualHeight == 0 || (int)ActualWidth == 0)
            return;
        
        // A live session is resized through Reconnect with the new dimensions; a dead one is
        // disposed and detached so a fresh client can take its place.
        if (WindowsFormsHost.Child is AxMsRdpClient8NotSafeForScripting existingRdpClient)
        {
            if (existingRdpClient.Connected != 0)
            {
                existingRdpClient.Reconnect((uint)ActualWidth, (uint)ActualHeight);
                return;
            }
            else
            {
                existingRdpClient.Dispose();
                WindowsFormsHost.Child = null;
            }
        }
        
        var rdpClient = new AxMsRdpClient8NotSafeForScripting();
        
        WindowsFormsHost.Child = rdpClient;
        rdpClient.CreateControl();
        // The desktop size comes from the current layout size, e.g. 1024.7 x 768.2 becomes 1024 x
        // 768.
        rdpClient.DesktopHeight = (int)ActualHeight;
        rdpClient.DesktopWidth = (int)ActualWidth;
        rdpClient.Server = _rdpViewModel.Host;
        
        // Domain is set only when it is not blank, otherwise the client keeps its own value.
        if(!string.IsNullOrWhiteSpace(_rdpViewModel.Domain))
            rdpClient.Domain = _rdpViewModel.Domain;

        rdpClient.UserName = _rdpViewModel.UserName;

        rdpClient.AdvancedSettings8.AuthenticationLevel = 2;
        rdpClient.AdvancedSettings8.ClearTextPassword = _rdpViewModel.Password;
        rdpClient.AdvancedSettings8.DisableRdpdr = 1;
        rdpClient.AdvancedSettings8.DisplayConnectionBar = true;
        
        // The credential-prompt options are on the non-scriptable interface reached through the
        // underlying OCX.
        var rdpClientNonScriptable = rdpClient.GetOcx() as MSTSCLib.IMsRdpClientNonScriptable5;

        // Saving and prompting for credentials are all switched off, so the session relies on the
        // stored password alone.
        rdpClientNonScriptable.AllowCredentialSaving = false;
        rdpClientNonScriptable.AllowPromptingForCredentials = false;
        rdpClientNonScriptable.EnableCredSspSupport = true;
        rdpClientNonScriptable.PromptForCredentials = false;
        rdpClientNonScriptable.PromptForCredsOnClient = false;
        rdpClientNonScriptable.ShowRedirectionWarningDialog = false;
        
        // An authentication warning is treated as a credential failure: the client is closed,
        // detached and disposed, and IsWrongCredentials blocks further rebuilds until new
        // credentials are submitted.
        rdpClient.OnAuthenticationWarningDisplayed += (_, _) =>
        {
            rdpClient.RequestClose();
            WindowsFormsHost.Child = null;
            rdpClient.Disconnect();
            rdpClient.Dispose();
            _rdpViewModel.IsWrongCredentials = true;
        };

        rdpClient.OnDisconnected += (sender, e) =>
        {
            // These two reasons count as wrong credentials and dispose the client; a listed error
            // code only detaches it and sets IsDisconnected.
            if (e.discReason == 4 || e.discReason == 0x0807)
            {
                rdpClient.RequestClose();
                WindowsFormsHost.Child = null;
                rdpClient.Dispose();
                _rdpViewModel.IsWrongCredentials = true;
            }
            else if (_rdpErrorCodes.Contains(e.discReason))
            {
                WindowsFormsHost.Child = null;
                _rdpViewModel.IsDisconnected = true;
            }
        };

        // The handlers are attached before Connect, so events from this attempt reach them.
        rdpClient.Connect();
    }

    private void ReconnectWithOtherCredentials(object sender, RoutedEventArgs e)
    {
        // Only the password is replaced; host, domain and user name stay as they are in the view
        // model.
        _rdpViewModel.Password = PasswordBoxEdit.Password;
        _rdpViewModel.IsWrongCredentials = false;
        RecreateRdpClient();
    }
}
