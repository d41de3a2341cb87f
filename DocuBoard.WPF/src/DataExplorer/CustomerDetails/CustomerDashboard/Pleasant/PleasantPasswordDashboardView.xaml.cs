/*
 * A Caliburn.Micro screen that shows a Pleasant password server dashboard for one customer. On
 * each activation it reloads the connection setting from local storage, asks for the login
 * password in a dialog when none is stored, and hands the setting to
 * PleasantMainViewModel.Initialize; IsActivated records whether this succeeded. A static password
 * is shared by all instances: the first successful login fixes it, later loads with a different
 * password fail, and ClearPassword resets it.
 */
using Caliburn.Micro;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.PleasantPasswordServerControl.UI;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.Pleasant
{
    /// <summary>
    /// Interaktionslogik für PleasantPasswordDashboardView.xaml
    /// </summary>
    public partial class PleasantPasswordDashboardView : UserControl
    {
        public PleasantPasswordDashboardView()
        {
            InitializeComponent();
        }
    }

    public class PleasantPasswordDashboardViewModel : Screen
    {
        #region fields

        
        private readonly ILocalInformationStorageService _localInformationStorageService;
        /// <summary>
        /// Shared across all instances; set by the first successful load and cleared only by
        /// ClearPassword.
        /// </summary>
        private static string _rightPassword;
        private int _customerI3D;
        private string _customerName;
        private bool _isActivated;

        private PleasantPasswordServerConnectionSetting _pleasantServerConnectionSetting;
        private PleasantMainViewModel _pleasantMainViewModel;


        #endregion


        #region ctor

        public PleasantPasswordDashboardViewModel(ILocalInformationStorageService localInformationStorageService)
        {
            _localInformationStorageService = localInformationStorageService;
            DisplayName = LocalizedStrings.PleasantPasswordDashboardViewModel_PleasantPasswordDashboardViewModel_PleasantPasswort;
        }

        #endregion


        #region Properties

        
        public PleasantMainViewModel PleasantMainViewModel
        {
            get => _pleasantMainViewModel;
            set => Set(ref _pleasantMainViewModel, value);
        }


        public bool IsActivated
        {
            get => _isActivated;
            set => Set(ref _isActivated, value);
        }


        #endregion


        #region Methods


        /// <summary>
        /// Only customerName and customerI3D take effect, because OnActivateAsync replaces the
        /// connection setting with the stored one before loading.
        /// </summary>
        public void Initialize(PleasantPasswordServerConnectionSetting pleasantServerConnectionSetting, string customerName, int customerI3D)
        {
            _pleasantServerConnectionSetting = pleasantServerConnectionSetting;
            _customerName = customerName;
            _customerI3D = customerI3D;
        }


        protected override async Task OnActivateAsync(CancellationToken token)
        {
            _pleasantServerConnectionSetting = _localInformationStorageService.LoadLocalInformation<PleasantPasswordServerConnectionSetting>();
            // PleasantMainViewModel must be set before this runs, since the load calls Initialize
            // on it without a null check.
            IsActivated = await LoadPleasantDashboard();
        }


        private async Task<bool> LoadPleasantDashboard()
        {
            // Only a null password opens the dialog; an empty string is passed on to the server as
            // it stands.
            if (_pleasantServerConnectionSetting.LoginPassword == null)
            {
                var pleasantPassword = new DocuBoard.WPF.Views.General.PasswordMessageBox.PasswordMessageBoxViewModel(null)
                {
                    DescriptionText = string.Format(LocalizedStrings.PleasantPasswordDashboardViewModel_LoadPleasantDashboard_BitteGebenSieDasPasswortFürDenBenutzer0Ein,
                        _pleasantServerConnectionSetting.LoginUser)
                };

                await IoC.Get<IWindowManager>().ShowDialogAsync(pleasantPassword, null, ResizeMode.NoResize, SizeToContent.WidthAndHeight);

                // A cancelled dialog ends the load with false, leaving the password unset and the
                // shared password untouched.
                if (pleasantPassword.WasConfirmed == false)
                {
                    return false;
                }

                _pleasantServerConnectionSetting.LoginPassword = pleasantPassword.Password;
            }

            // Once a password has been accepted, a different one is refused here without
            // contacting the server or showing a message; for example, if the first login used a
            // value A, a later load entering B returns false.
            if (_rightPassword != null && _pleasantServerConnectionSetting.LoginPassword != _rightPassword)
            {
                return false;
            }

            var viewModelLoadFinished = await PleasantMainViewModel.Initialize( _pleasantServerConnectionSetting.ServerUrl,
                _pleasantServerConnectionSetting.ServerPort,
                _pleasantServerConnectionSetting.GetLoginRoot(_customerName, _customerI3D),
                _pleasantServerConnectionSetting.LoginUser,
                _pleasantServerConnectionSetting.LoginPassword,
                _pleasantServerConnectionSetting.RootFolderGuid,
                _pleasantServerConnectionSetting.CustomerId,
                _customerI3D);

            if (viewModelLoadFinished.IsError)
            {
                IoC.Get<IMessageManager>()
                    .ShowError(
                        LocalizedStrings.PleasantPasswordDashboardViewModel_LoadPleasantDashboard_FehlerPleasantPasswortServer,
                        Result.GetEmptySuccessResult().Translation, MessageBoxButton.OK, MessageBoxImage.Error);

                // Clearing the password makes the next load on this setting object prompt again.
                _pleasantServerConnectionSetting.LoginPassword = null;
                return false;
            }

            // Only the first successful password is stored; later successes already matched it at
            // the check above.
            if (string.IsNullOrWhiteSpace(_rightPassword))
            {
                _rightPassword = _pleasantServerConnectionSetting.LoginPassword;
            }

            return true;
        }


        /// <summary>
        /// Lets the next load accept any password and record it as the new shared one.
        /// </summary>
        public static void ClearPassword()
        {
            _rightPassword = null;
        }

        #endregion
    }
}
