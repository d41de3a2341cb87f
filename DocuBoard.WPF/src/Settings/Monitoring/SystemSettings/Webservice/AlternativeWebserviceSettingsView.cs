/*
 * Pairs the view for the alternative webservice address with a plain view model that edits the
 * address held in a MonSettingDTO. The view model raises no change notification.
 * GetAlternativeWebserviceSettingsModel writes the edited address back into the same DTO and
 * returns it.
 */
using System.Windows.Controls;
using Caliburn.Micro;
using Bradefen.Interfaces.Administration.Logins;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using DocuBoard.WPF.Setup;

namespace DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.Webservice
{
    public partial class AlternativeWebserviceSettingsView : UserControl
    {
        public AlternativeWebserviceSettingsView()
        {
            InitializeComponent();
        }
}
    public class AlternativeWebserviceSettingsViewModel
    {
        private MonSettingDTO _monSettingsDto;

        public string WebserviceAddress { get; set; }
        
        public IAuthenticationHandler AuthenticationHandler { get; }

        public AlternativeWebserviceSettingsViewModel(MonSettingDTO monSettingsDto)
        {
            _monSettingsDto = monSettingsDto;
            WebserviceAddress = monSettingsDto.AlternativeWebservice;
            // The handler is resolved from the IoC container and given the required licenses in
            // the constructor.
            AuthenticationHandler = IoC.Get<IAuthenticationHandler>().SetRequiredLicenses(ApplicationKind.BrimevanPro,
                ApplicationKind.BrimevanMonitoring);
        }

        public MonSettingDTO GetAlternativeWebserviceSettingsModel()
        {
            // Without a DTO, a new one is created with LastContactWarning 5 and LastContactError
            // 10 before the address is written into it.
            if (_monSettingsDto == null)
            {
                _monSettingsDto = new MonSettingDTO
                {
                    LastContactWarning = 5,
                    LastContactError = 10
                };
            }

            _monSettingsDto.AlternativeWebservice = WebserviceAddress;
            
            return _monSettingsDto;
        }
    }
}
