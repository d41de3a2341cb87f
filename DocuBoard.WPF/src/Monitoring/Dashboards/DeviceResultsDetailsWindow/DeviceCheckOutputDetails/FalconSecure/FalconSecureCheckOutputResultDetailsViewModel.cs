/*
 * Caliburn.Micro screen that holds one Falcon check result and derives display text from it.
 * Initialize stores the output, input, name, timestamp and status, and then awaits the settings
 * service to build a base URL. Setting CheckOutput also re-serializes the output into indented
 * JSON. Three summary properties turn the input's enabled flags and thresholds into text on each
 * read. The settings call is the only asynchronous step, so callers should await Initialize before
 * relying on FalconDeviceUrl.
 */
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.Monitoring.Checks.FalconSecureCheck.Entities;
using RMM.Checks.Shared.Entities;
using System;
using DocuBoard.Inventory;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.FalconSecure
{
    public class FalconSecureCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
    {
        private readonly IAppSettingsService _appSettingsService;
        /// <summary>
        /// Typed as object, so any output is accepted and serialized by its runtime type.
        /// </summary>
        private object _checkOutput;
        private FalconSecureCheckInput _checkInput;
        private string _name;
        private DateTime _executedAt;
        private MonCheckResult _checkResult;
        private string _outputJson;
        private string _falconDeviceUrl;

        public FalconSecureCheckOutputResultDetailsViewModel(IAppSettingsService appSettingsService)
        {
            _appSettingsService = appSettingsService;
            DisplayName = Resources.LocalizedStrings.FalconSecureCheck_CheckName;
        }

        public object CheckOutput
        {
            get => _checkOutput;
            set
            {
                Set(ref _checkOutput, value);
                // Runs after Set so that the JSON matches the new value; it runs even when the
                // value is unchanged, because the result of Set is not checked.
                UpdateOutputJson();
            }
        }

        public FalconSecureCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }

        public MonCheckResult CheckResult
        {
            get => _checkResult;
            set => Set(ref _checkResult, value);
        }

        public DateTime ExecutedAt
        {
            get => _executedAt;
            set => Set(ref _executedAt, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public string OutputJson
        {
            get => _outputJson;
            set => Set(ref _outputJson, value);
        }

        /// <summary>
        /// Computed on each read; Set notifies only the property it changes, so neither this
        /// property nor the other derived properties raise change events of their own.
        /// </summary>
        public string CheckResultText => CheckResult.ToString();
        /// <summary>
        /// Falls back to the text when the output is null, is not a BaseCheckOutput, or has a null
        /// Message.
        /// </summary>
        public string CheckMessage => (CheckOutput as BaseCheckOutput)?.Message ?? "No message";

        public string FalconDeviceUrl
        {
            get => _falconDeviceUrl;
            private set => Set(ref _falconDeviceUrl, value);
        }

        public string DeviceCheckSummary => GetDeviceCheckSummary();

        public string CustomerCheckSummary => GetCustomerCheckSummary();

        public string AdUserBreachesSummary => GetAdUserBreachesSummary();

        public async Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult,
            string name, object checkInput, int checkI3D, int deviceI3D, object checkSelfHealingOutput = null,
            object checkSelfHealingInput = null, object checkAfterSelfHealingResult = null,
            object checkAfterSelfHealingOutput = null)
        {
            // Set first, so its setter fills OutputJson synchronously before the settings call is
            // awaited.
            CheckOutput = checkOutput;
            // An input of another type becomes null, and each summary then reports its section as
            // not configured.
            CheckInput = checkInput as FalconSecureCheckInput;
            ExecutedAt = executedAt;
            CheckResult = checkResult;
            Name = name;
            await LoadFalconDeviceUrl();
        }

        private async Task LoadFalconDeviceUrl()
        {
            var settings = await _appSettingsService.GetFalconApiSettings();
            // Falls back to a built-in default when the settings object or its URL is null; an
            // empty string is not replaced and is returned unchanged.
            var url = settings?.FalconNestUrl ?? "https://falcon.eu-1.crowdstrike.com/";
            FalconDeviceUrl = GetFalconBaseUrl(url);
        }

        private string GetFalconBaseUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return url;
            // A relative or malformed string makes the Uri constructor throw UriFormatException,
            // which escapes through Initialize; a valid URL loses its path, query and trailing
            // slash.
            var uri = new Uri(url);
            // Nimmt nur Schema + Host + Port
            return $"{uri.GetLeftPart(UriPartial.Authority)}";
        }

        private void UpdateOutputJson()
        {
            if (CheckOutput == null)
            {
                OutputJson = "No output data available";
                return;
            }

            try
            {
                // Newtonsoft serializes by runtime type, so the public properties of the concrete
                // output appear, not only those of a base type.
                OutputJson = JsonConvert.SerializeObject(CheckOutput, Formatting.Indented);
            }
            catch (Exception ex)
            {
                // Any serialization failure is shown as text, with the output's ToString, instead
                // of propagating.
                OutputJson = $"Error serializing output data: {ex.Message}\n\n{CheckOutput}";
            }
        }

        private string GetDeviceCheckSummary()
        {
            // Each summary returns its not configured text when the input is missing or its
            // section is disabled.
            if (CheckInput == null || !CheckInput.DeviceCheckEnabled)
                return "Device Check not configured";

            return $"Minimum CVE Severity: {CheckInput.CveMinimumSeverity} | " +
                   $"Minimum Vulnerability Severity: {CheckInput.VulnerabilityMinimumSeverity}";
        }

        private string GetCustomerCheckSummary()
        {
            if (CheckInput == null || !CheckInput.CustomerCheckEnabled)
                return "Customer Check not configured";

            return $"Security Score Threshold: {CheckInput.ScoreThreshold}";
        }

        private string GetAdUserBreachesSummary()
        {
            if (CheckInput == null || !CheckInput.AdUserBreachesEnabled)
                return "AD User Breaches Check not configured";

            var breachTypes = new List<string>();
            if (CheckInput.AdBreachCheckIncludePasswordBreaches)
                breachTypes.Add("Password Breaches");
            if (CheckInput.AdBreachCheckIncludeAccountBreaches)
                breachTypes.Add("Account Breaches");

            // With both include flags false this yields just "Monitoring: "; with both true it
            // reads "Monitoring: Password Breaches, Account Breaches".
            return $"Monitoring: {string.Join(", ", breachTypes)}";
        }
    }
}
