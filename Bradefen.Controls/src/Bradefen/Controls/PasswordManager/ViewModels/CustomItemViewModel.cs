/*
 * Builds the view model for one custom item of a password manager category and turns its property
 * values into a list of launchable remote-access and external applications. An I3D of zero marks
 * an unsaved item, which skips the server requests that need an id. LoadPropertyValuesAsync fills
 * PropertyValues from the category's visible properties, the stored values and the seal
 * information, and then calls LoadApplications. LoadApplications reads those values by the
 * property names set on the category, so it gives useful entries only after the values are loaded.
 * Every application that requires a VPN raises the shared VPNConnection flag, and all launch
 * commands read that flag when they run.
 */
using Bradefen.Controls.Extensions;
using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Accounts.HotlineArea;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Host.Messages;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Customization;
using Bradefen.Interfaces.PasswordManager;
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Bradefen.Controls.PasswordManager.ViewModels
{
    public class CustomItemViewModel : CustomBaseViewModel
    {
        private readonly IPasswordManagerConnector _passwordManagerConnector;

        private readonly IPasswordManagerDialogs _passwordManagerDialogs;

        private readonly CustomCategoryViewModel _category;

        private int _customerI3D;

        /// <summary>
        /// Within this class the flag is only ever ORed upward in LoadApplications, so clearing and
        /// rebuilding Applications never sets it back to false.
        /// </summary>
        private bool _vpnConnection;

        private ObservableCollection<PasswordManagerLogDTO> _logs;

        private ObservableCollection<CustomPropertyValueViewModel> _propertyValues;

        private ObservableCollection<ApplicationViewModel> _applications;

        /// <summary>
        /// Builds a new DTO on every access from the current property values, taking the category
        /// id from the owning category view model.
        /// </summary>
        public HotlineCustomItemDTO HotlineCustomItemDTO =>
            new HotlineCustomItemDTO()
            {
                I3D = I3D,
                IsActive = IsActive,
                Name = Name,
                HotlineCustomCategoryI3D = _category.I3D,
                CustomerI3D = CustomerI3D
            };

        public int CustomerI3D
        {
            get => _customerI3D;
            set => SetProperty(ref _customerI3D, value);
        }

        public bool VPNConnection
        {
            get => _vpnConnection;
            set => SetProperty(ref _vpnConnection, value);
        }

        public ObservableCollection<PasswordManagerLogDTO> Logs
        {
            get => _logs;
            set => SetProperty(ref _logs, value);
        }

        public ObservableCollection<CustomPropertyValueViewModel> PropertyValues
        {
            get => _propertyValues;
            set => SetProperty(ref _propertyValues, value);
        }

        public ObservableCollection<ApplicationViewModel> Applications
        {
            get => _applications;
            set => SetProperty(ref _applications, value);
        }

        public CustomCategoryViewModel Category => _category;
        /// <summary>
        /// Shared initialisation for both public constructors; the three collections start empty,
        /// so the load methods can clear and fill them without null checks.
        /// </summary>
        private CustomItemViewModel(IPasswordManagerConnector passwordManagerConnector, IPasswordManagerDialogs passwordManagerDialogs, CustomCategoryViewModel category, int customerI3D)
        {
            _passwordManagerConnector = passwordManagerConnector;
            _passwordManagerDialogs = passwordManagerDialogs;
            _category = category;
            CustomerI3D = customerI3D;
            Logs = new();
            PropertyValues = new();
            Applications = new();
        }

        /// <summary>
        /// Copies the stored item's fields, then resets HasChanged so a freshly loaded item starts
        /// unchanged whatever the assignments did to the flag.
        /// </summary>
        public CustomItemViewModel(IPasswordManagerConnector passwordManagerConnector, IPasswordManagerDialogs passwordManagerDialogs, CustomCategoryViewModel category, HotlineCustomItemDTO item) : this(passwordManagerConnector, passwordManagerDialogs, category, item.CustomerI3D)
        {
            I3D = item.I3D;
            IsActive = item.IsActive;
            Name = item.Name;
            HasChanged = false;
        }

        /// <summary>
        /// For a new item: the customer id comes before the category here, which keeps this
        /// signature distinct from the private constructor's; the item starts active and unchanged.
        /// </summary>
        public CustomItemViewModel(IPasswordManagerConnector passwordManagerConnector, IPasswordManagerDialogs passwordManagerDialogs, int customerI3D, CustomCategoryViewModel category) : this(passwordManagerConnector, passwordManagerDialogs, category, customerI3D)
        {
            IsActive = true;
            HasChanged = false;
        }

        public async Task LoadLogsAsync()
        {
            // An unsaved item has no id to filter logs by, so Logs is left as it is.
            if (I3D == default)
                return;

            Response<PasswordManagerLogDTO> logsResponse = await _passwordManagerConnector.GetPasswordManagerLogs(
                new PasswordManagerLogFilter()
                {
                    ItemI3Ds = new List<int>() { I3D }
                });

            // On a failed request the previously loaded logs stay in place.
            if (logsResponse.Status != Host.Messages.StatusCode.OK)
                return;

            Logs.Clear();
            Logs.AddRange(logsResponse.Result);
        }

        public async Task LoadPropertyValuesAsync()
        {
            // If the category has no properties, or values were already loaded, nothing is fetched
            // again, but the application list is still rebuilt from the current values.
            if (_category.Properties.Count == 0 || PropertyValues.Any())
            {
                LoadApplications();
                return;
            }

            IList<ModuleCustomPropertyValueDTO> propertyValues = null;

            // For an unsaved item propertyValues stays null, so every visible property below gets
            // a view model without a stored value.
            if (I3D != default)
            {
                Response<ModuleCustomPropertyValueDTO> propertyValuesResponse = await _passwordManagerConnector.GetCustomPropertyValues(new CustomPropertyValueFilter()
                {
                    ObjectI3D = I3D,
                    ObjectKind = BradefenObjectKindNumeric.HotlineCustomItem
                });

                // A failed request leaves PropertyValues, Applications and HasChanged exactly as
                // they were.
                if (propertyValuesResponse.Status != Host.Messages.StatusCode.OK)
                    return;

                propertyValues = propertyValuesResponse.Result;
            }

            // The seal request is also sent for an unsaved item, and its status is not checked; a
            // null Result only makes every SealBreaker false.
            Response<PasswordManagerPropertyValueSealInformationDTO> propertyValueSealInformations = await _passwordManagerConnector.GetPasswordManagerPropertyValueSealInformations(new PasswordManagerPropertyValueSealInformationFilter()
            {
                ItemI3D = I3D
            });

            PropertyValues.Clear();
            // Only visible properties get a value view model, so a hidden property can never
            // supply a host, user or password to LoadApplications.
            foreach (CustomPropertyViewModel property in _category.Properties.Where(propertyViewModel => propertyViewModel.IsVisible))
            {
                // Stored values are matched to properties by property id; the first match wins,
                // and a missing value gives null.
                ModuleCustomPropertyValueDTO propertyValue = propertyValues?.FirstOrDefault(propertyValueDTO => propertyValueDTO.ModuleCustomPropertyI3D == property.I3D);
                PropertyValues.Add(new CustomPropertyValueViewModel(this, propertyValue, property)
                {
                    SealBreaker = propertyValueSealInformations.Result?.FirstOrDefault(propertyValueSealInformation => propertyValueSealInformation.PropertyValueI3D == propertyValue?.I3D)?.SealBreaker ?? false
                });
            }

            LoadApplications();
            // Clears HasChanged only after the values and applications have been rebuilt.
            HasChanged = false;
        }

        private void LoadApplications()
        {
            // One helper instance is captured by every command created in this call.
            Applications applications = new Applications(_passwordManagerConnector, _passwordManagerDialogs, this);
            Applications.Clear();

            // Each connection field is the first value whose property name equals the name set on
            // the category; it is null when the property is missing or has no value.
            string rdpHost = PropertyValues.FirstOrDefault(propertyValue => propertyValue.Name == _category.RDPHost)?.Value?.ToString();
            string rdpPort = PropertyValues.FirstOrDefault(propertyValue => propertyValue.Name == _category.RDPPort)?.Value?.ToString();
            string rdpDomain = PropertyValues.FirstOrDefault(propertyValue => propertyValue.Name == _category.RDPDomain)?.Value?.ToString();
            string rdpUsername = PropertyValues.FirstOrDefault(propertyValue => propertyValue.Name == _category.RDPUsername)?.Value?.ToString();
            string rdpPassword = PropertyValues.FirstOrDefault(propertyValue => propertyValue.Name == _category.RDPPassword)?.Value?.ToString();
            // Port and domain are optional and may be passed on as null; host, user and password
            // must all be non-empty.
            if (!string.IsNullOrEmpty(rdpUsername) && !string.IsNullOrEmpty(rdpPassword) && !string.IsNullOrEmpty(rdpHost))
            {
                // Because the flag is ORed and the commands read VPNConnection when they run, one
                // application that needs a VPN makes every launch use it. For example, an RDP
                // entry without a VPN requirement still starts with a VPN once an external
                // application that requires one has been added.
                VPNConnection |= _category.RDPVPNRequired;
                // Two RDP entries, a normal and an embedded one, are added; both also receive the
                // password value view model, which is looked up again when the command runs.
                Applications.Add(
                    new ApplicationViewModel(
                        new BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/64x64/RDP.png")).ToPngByteArray(),
                        "Remotedesktopverbindung",
                        new AsyncCommand(() => applications.StartRDP(PropertyValues.FirstOrDefault(propertyValue => propertyValue.Name == _category.RDPPassword), VPNConnection, rdpHost, rdpPort, rdpDomain, rdpUsername, rdpPassword))));
                Applications.Add(
                    new ApplicationViewModel(
                        new BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/64x64/RDPEmbedded.png")).ToPngByteArray(),
                        "Remotedesktopverbindung (eingebettet)",
                        new AsyncCommand(() => applications.StartRDPEmbedded(PropertyValues.FirstOrDefault(propertyValue => propertyValue.Name == _category.RDPPassword), VPNConnection, rdpHost, rdpPort, rdpDomain, rdpUsername, rdpPassword))));
            }

            // The TeamViewer program path comes from the category rather than from a property
            // value, and this entry never changes the VPN flag.
            string tvApplicationPath = _category.TVPath;
            string tvID = PropertyValues.FirstOrDefault(propertyValue => propertyValue.Name == _category.TVID)?.Value?.ToString();
            string tvPassword = PropertyValues.FirstOrDefault(propertyValue => propertyValue.Name == _category.TVPassword)?.Value?.ToString();
            if (!string.IsNullOrEmpty(tvID) && !string.IsNullOrEmpty(tvPassword))
            {
                Applications.Add(
                    new ApplicationViewModel(
                        new BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/64x64/TV.png")).ToPngByteArray(),
                        "TeamViewer",
                        new AsyncCommand(() => applications.StartTV(PropertyValues.FirstOrDefault(propertyValue => propertyValue.Name == _category.TVPassword), tvApplicationPath, tvID, tvPassword))));
            }

            // SSH offers only the embedded variant and needs host, user and password; the port may
            // be null.
            string sshHost = PropertyValues.FirstOrDefault(propertyValue => propertyValue.Name == _category.SSHHost)?.Value?.ToString();
            string sshPort = PropertyValues.FirstOrDefault(propertyValue => propertyValue.Name == _category.SSHPort)?.Value?.ToString();
            string sshUsername = PropertyValues.FirstOrDefault(propertyValue => propertyValue.Name == _category.SSHUsername)?.Value?.ToString();
            string sshPassword = PropertyValues.FirstOrDefault(propertyValue => propertyValue.Name == _category.SSHPassword)?.Value?.ToString();
            if (!string.IsNullOrEmpty(sshUsername) && !string.IsNullOrEmpty(sshPassword) && !string.IsNullOrEmpty(sshHost))
            {
                VPNConnection |= _category.SSHVPNRequired;
                Applications.Add(
                    new ApplicationViewModel(
                        new BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/64x64/SSH.png")).ToPngByteArray(),
                        "SSH",
                        new AsyncCommand(() => applications.StartSSHEmbedded(PropertyValues.FirstOrDefault(propertyValue => propertyValue.Name == _category.SSHPassword), VPNConnection, sshHost, sshPort, sshUsername, sshPassword))));
            }

            // Maps "@@Name@@" placeholders to values; a property id with no matching category
            // property gives the key "@@@@", and a repeated name keeps the last value.
            Dictionary<string, object> customPropertyValues = new Dictionary<string, object>();
            foreach (CustomPropertyValueViewModel propertyValue in PropertyValues)
            {
                string propertyName = _category.Properties.FirstOrDefault(property => property.I3D == propertyValue.CustomPropertyI3D)?.Name;
                customPropertyValues["@@" + propertyName + "@@"] = propertyValue.Value;
            }

            foreach (ExternalApplicationViewModel externalApplication in _category.ExternalApplications)
            {
                // Each placeholder is replaced everywhere it occurs, and a null value becomes an
                // empty string. For example, "/host:@@Server@@" with Server = "srv01" becomes
                // "/host:srv01"; placeholders that match no property are left as written.
                StringBuilder commandLineParameters = new StringBuilder(externalApplication.CommandLineParameters);
                foreach (string variable in customPropertyValues.Keys)
                {
                    object value = customPropertyValues[variable] ?? string.Empty;
                    commandLineParameters.Replace(variable, value.ToString());
                }

                // Substitution happens here, at build time, so later edits to values reach the
                // command line only after LoadApplications runs again.
                VPNConnection |= externalApplication.VPNRequired;
                Applications.Add(
                    new ApplicationViewModel(
                        externalApplication.ImageBytes,
                        externalApplication.Name,
                        new AsyncCommand(() => applications.StartExternalApplication(VPNConnection, externalApplication.Path, commandLineParameters.ToString()))));
            }
        }
    }
}
