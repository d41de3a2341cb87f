/*
 * Holds the application-wide lock-screen state as static properties, along with commands that
 * lock, unlock, close and minimize windows. Locking saves a flag that the app is locked, reads the
 * stored credentials and shows the overlay. Unlocking checks the typed password against the stored
 * one when the user name is unchanged, and otherwise requests a new ticket for the entered user;
 * then it hides the overlay and saves the flag as cleared. Every property setter raises
 * StaticPropertyChanged so that WPF bindings can observe these static values; the overlay setter
 * also raises LockedStateChanged.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.LayoutControl;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Events;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Styles.Window;
using DevExpress.Xpf.Ribbon;

namespace DocuBoard.WPF.Styles
{
    public static class StandardWindowEventHandler
    {
        /// <summary>
        /// Window passed to the most recent ShowLockScreen call that got past the credential check;
        /// only ShowLockScreen assigns it.
        /// </summary>
        public static System.Windows.Window LockWindow;

        private static Visibility _lockedOverlayVisibility = Visibility.Collapsed;
        private static string _lockUserName;
        private static string _username;
        private static bool _isLoading;
        private static Visibility _errorVisibility = Visibility.Hidden;

        public static Visibility LockedOverlayVisibility
        {
            get => _lockedOverlayVisibility;
            // Every assignment also hides the error text, so a message from an earlier failed
            // unlock is cleared whenever the overlay is shown or hidden; both events fire even if
            // the value is unchanged.
            set
            {
                _lockedOverlayVisibility = value;
                ErrorVisibility = Visibility.Hidden;
                StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(nameof(LockedOverlayVisibility)));
                LockedStateChanged?.Invoke(null, null);
            }
        }

        public static string LockText => LocalizedStrings.StandardWindowEventHandler_DieBrimeVanIstGesperrtBitteGebenSieDasPasswortFürDenBenutzerEinOderMeldenSieSichMitEinemAnderenKontoAn;

        public static string Username
        {
            get => _username;
            set
            {
                _username = value;
                StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(nameof(Username)));
            }
        }

        public static bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(nameof(IsLoading)));
            }
        }

        public static Visibility ErrorVisibility
        {
            get => _errorVisibility;
            set
            {
                _errorVisibility = value;
                StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(nameof(ErrorVisibility)));
            }
        }

        /// <summary>
        /// WPF binds to static properties by finding a static event with this exact name and
        /// signature, so renaming it breaks those bindings; the sender is always null.
        /// </summary>
        public static event EventHandler<PropertyChangedEventArgs> StaticPropertyChanged;
        public static event EventHandler<PropertyChangedEventArgs> LockedStateChanged;

        /// <summary>
        /// Needs stored credentials from local storage; without them it returns and the overlay
        /// stays hidden. Otherwise the stored user name fills Username, and the overlay is made
        /// visible last, so its change events fire after the name is in place.
        /// </summary>
        public static void ShowLockScreen(System.Windows.Window window)
        {
            var localInformationStorageService = IoC.Get<ILocalInformationStorageService>();

            var stored = localInformationStorageService.LoadLocalInformation<BradefenAuthenticationDTO>();
            if (stored == null)
            {
                return;
            }

            _lockUserName = stored.Username;
            Username = stored.Username;
            StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(nameof(Username)));
            LockWindow = window;
            LockedOverlayVisibility = Visibility.Visible;
        }

        /// <summary>
        /// The parameter must be the window to lock, and locking again while the overlay is visible
        /// does nothing. The flag is saved before ShowLockScreen runs, so it is stored as true even
        /// if no credentials exist and the overlay is not shown.
        /// </summary>
        public static readonly ICommand LockCommand = new RelayCommand(o =>
        {
            if (LockedOverlayVisibility == Visibility.Visible)
            {
                return;
            }

            var window = o as System.Windows.Window;
            if (window == null)
            {
                return;
            }

            var lc = new WasLockedOnShutdownContainer();

            var localInformationStorageService = IoC.Get<ILocalInformationStorageService>();

            lc.WasLocked = true;
            localInformationStorageService.SaveLocalInformation(lc);

            ShowLockScreen(window);
        });

        /// <summary>
        /// Success path shared by both unlock branches: it hides the overlay, saves the locked flag
        /// as false and ends the loading state.
        /// </summary>
        private static void LoggedIn()
        {
            LockedOverlayVisibility = Visibility.Collapsed;

            var lc = new WasLockedOnShutdownContainer();

            var localInformationStorageService = IoC.Get<ILocalInformationStorageService>();

            lc.WasLocked = false;
            localInformationStorageService.SaveLocalInformation(lc);

            IsLoading = false;
        }

        /// <summary>
        /// The parameter is the layout group of the lock form; the password editor is the content
        /// of the child LayoutItem named LockLoginInputPassword, and if several children share that
        /// name the last one wins. Without that editor or without stored credentials the command
        /// returns before IsLoading is set.
        /// </summary>
        public static readonly ICommand UnLockCommand = new AsyncCommand<object>(async o =>
        {
            if (!(o is LayoutGroup group))
            {
                return;
            }

            LayoutItem layoutItem = null;
            foreach (var item in group.Children)
            {
                if (item is LayoutItem candidate && candidate.Name.Equals("LockLoginInputPassword"))
                {
                    layoutItem = candidate;
                }
            }

            if (!(layoutItem?.Content is PasswordBoxEdit passEdit))
            {
                return;
            }

            var authenticationDatabaseService = IoC.Get<ILocalInformationStorageService>();

            var stored = authenticationDatabaseService.LoadLocalInformation<BradefenAuthenticationDTO>();
            if (stored == null)
            {
                return;
            }

            IsLoading = true;

            // Username starts as the stored name and can be changed through its binding; while it
            // still matches, the typed password is compared with the stored one locally, and a
            // mismatch falls through to the error path below.
            if (stored.Username == Username)
            {
                var storedPassword = stored.Password;
                if (string.Equals(storedPassword, passEdit.Password))
                {
                    LoggedIn();
                    passEdit.Password = string.Empty;
                    return;
                }
            }
            else
            {
                // A different user name is authenticated remotely; the stored credential object is
                // overwritten in memory first but is saved only when the ticket request succeeds.
                stored.Username = Username;
                stored.Password = passEdit.Password;

                var result = await IoC.Get<IAuthenticationService>().GetAuthenticationTicket(stored);
                if (result.IsSuccess)
                {
                    stored.Password = passEdit.Password;
                    authenticationDatabaseService.SaveLocalInformation(stored);

                    // Data is a pair: Item1 becomes TicketManager's login kind and Item2 its
                    // ticket.
                    TicketManager.LoginKind = result.Data.Item1;
                    TicketManager.Ticket = result.Data.Item2;

                    // The blur action waits 100 ms before it reads LockedOverlayVisibility, so by
                    // then LoggedIn below has already collapsed the overlay and the blur is
                    // removed.
                    new SetBlurEffectAction().InvokeManually();

                    LoggedIn();
                    passEdit.Password = string.Empty;

                    // Published only after a remote login, never after a local password match.
                    await IoC.Get<IEventAggregator>().PublishOnUIThreadAsync(new WebServiceChanged());
                    return;
                }
            }

            // Reached after a wrong local password or a failed ticket request: the field is
            // cleared, the error shows and loading ends, while the overlay stays visible.
            passEdit.Password = string.Empty;
            ErrorVisibility = Visibility.Visible;
            IsLoading = false;
        });

        /// <summary>
        /// Closes through the window's Caliburn.Micro Screen so the view model's close handling
        /// runs; a non-window parameter or a DataContext that is not a Screen is ignored.
        /// </summary>
        public static readonly ICommand CloseCommand = new AsyncCommand<object>(async o =>
        {
            if (!(o is System.Windows.Window w))
            {
                return;
            }

            if (!(w.DataContext is Screen screen))
            {
                return;
            }

            await screen.TryCloseAsync();
        });

        /// <summary>
        /// The parameter must be the window to minimize; anything else is ignored.
        /// </summary>
        public static readonly ICommand MinimizeCommand = new RelayCommand(o =>
        {
            if (!(o is System.Windows.Window w))
            {
                return;
            }

            w.WindowState = WindowState.Minimized;
        });
    }

    /// <summary>
    /// Data contract kept through the local information service; LockCommand saves it with
    /// WasLocked true and LoggedIn saves it with false.
    /// </summary>
    [DataContract]
    public class WasLockedOnShutdownContainer : ILocalInformation
    {
        [DataMember]
        public bool WasLocked { get; set; }
    }
}
