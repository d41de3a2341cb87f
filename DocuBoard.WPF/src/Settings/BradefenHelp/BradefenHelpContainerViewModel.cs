/*
 * Screen that starts loading a help video view for the current user as soon as it is constructed.
 * The load first asks the web service for a product id, then the employee service for the current
 * employee; either failure sets a formatted ErrorMessage, clears the loading flag and leaves
 * BradefenVideosView unset. On success it creates the video view from the id and the employee's
 * I3D, clears the loading flag and then initializes the view. Publishing BradefenVideosView is
 * what makes the hosting view merge the video tab's ribbons.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using TaldaLia.Bradefen.Help.VideoPortal;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.Settings.BradefenHelp
{
    public sealed class BradefenHelpContainerViewModel : Screen
    {
        private readonly IBradefenWebService _bradefenWebService;
        private readonly IEmployeeService _employeeService;
        private VideosView _bradefenVideosView;
        private string _errorMessage;
        private bool _isLoadingVideos;

        public BradefenHelpContainerViewModel(IBradefenWebService bradefenWebService, IEmployeeService employeeService)
        {
            _bradefenWebService = bradefenWebService;
            _employeeService = employeeService;
            DisplayName = LocalizedStrings.Hilfe;

            // Not awaited, so construction does not wait for the videos to load.
            InitializeBradefenVideos().Forget();
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            private set
            {
                _errorMessage = value;
                NotifyOfPropertyChange();
            }
        }

        public bool IsLoadingVideos
        {
            get => _isLoadingVideos;
            private set
            {
                _isLoadingVideos = value;
                NotifyOfPropertyChange();
            }
        }

        public VideosView BradefenVideosView
        {
            get => _bradefenVideosView;
            private set
            {
                _bradefenVideosView = value;
                NotifyOfPropertyChange();
            }
        }

        private async Task InitializeBradefenVideos()
        {
            IsLoadingVideos = true;

            var osIdResult = await _bradefenWebService.GetProductId();
            if (osIdResult.IsError)
            {
                // Includes the service message after a line break in the localized error text.
                ErrorMessage = string.Format(LocalizedStrings.BradefenHelpContainerViewModel_InitializeBradefenVideos_EsIstFolgenderFehlerBeimLadenDerOSIDAufgetreten01, Environment.NewLine, osIdResult.Message);
                // Raises a change for BradefenVideosView even though it stays null, so listeners
                // re-read it on failure too.
                NotifyOfPropertyChange(() => BradefenVideosView);
                IsLoadingVideos = false;
                return;
            }
            
            var employeeResult = await _employeeService.GetEmployeeFromTicket();
            if (employeeResult.IsError)
            {
                ErrorMessage = string.Format(LocalizedStrings.BradefenHelpContainerViewModel_InitializeBradefenVideos_EsIstFolgenderFehlerBeimLadenDesAktuellenBenutzersAufgetreten01, Environment.NewLine, employeeResult.Message);
                NotifyOfPropertyChange(() => BradefenVideosView);
                IsLoadingVideos = false;
                return;
            }
            // Uses the first employee returned; with none, the user id falls back to 0.
            BradefenVideosView = VideosView.ForUser(osIdResult.Data, employeeResult.Data.FirstOrDefault()?.I3D ?? 0);
            IsLoadingVideos = false;
            // The view is published before it is initialized, so bindings see it while its content
            // is still loading.
            await BradefenVideosView.InitializeAsync();
        }

    }
}
