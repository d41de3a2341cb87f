using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Controls.PasswordManager.ViewModels;
using Bradefen.Host.Messages;
using DevExpress.Mvvm;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline;

namespace Bradefen.Controls.PasswordManager.Dialogs
{
    /// <summary>
    /// Exports the access data of every customer that has some into one folder per customer,
    /// zipped as chosen. The export needs both the export licence and the user right.
    /// </summary>
    public class ExportCustomerAccessDataViewModel : ViewModelBase
    {
        private readonly IPasswordManagerConnector _passwordManagerConnector;
        private string _exportPath;
        private bool _exportFileAndImageData;
        private CustomerAccessDataZipOption _zipOption;
        private CustomerAccessDataExportType _exportType;

        public ObservableCollection<ExportAccessDataLogMessage> LogMessages { get; } = new ObservableCollection<ExportAccessDataLogMessage>();

        public string ExportPath
        {
            get => _exportPath;
            set => SetProperty(ref _exportPath, value, nameof(ExportPath));
        }

        public bool ExportFileAndImageData
        {
            get => _exportFileAndImageData;
            set => SetProperty(ref _exportFileAndImageData, value, nameof(ExportFileAndImageData));
        }

        public CustomerAccessDataZipOption ZipOption
        {
            get => _zipOption;
            set => SetProperty(ref _zipOption, value, nameof(ZipOption));
        }

        public CustomerAccessDataExportType ExportType
        {
            get => _exportType;
            set => SetProperty(ref _exportType, value, nameof(ExportType));
        }

        public ICommand ExportCommand { get; }

        public ExportCustomerAccessDataViewModel(IPasswordManagerConnector passwordManagerConnector)
        {
            _passwordManagerConnector = passwordManagerConnector;
            ExportCommand = new AsyncCommand(ExportAsync, () => !string.IsNullOrWhiteSpace(ExportPath));
        }

        private void Log(string message, bool isError = false)
        {
            LogMessages.Add(new ExportAccessDataLogMessage(message) { IsErrorMessage = isError });
        }

        private async Task ExportAsync()
        {
            if (!await _passwordManagerConnector.CheckForExportLicense())
            {
                Log("Für den Export der Zugangsdaten fehlt die Lizenz.", true);
                return;
            }

            if (!await _passwordManagerConnector.CheckForExportUserRight())
            {
                Log("Für den Export der Zugangsdaten fehlt das Benutzerrecht.", true);
                return;
            }

            var accounts = await _passwordManagerConnector.GetAllCustomerAccountsWithAccessData();
            if (accounts.Status != StatusCode.OK)
            {
                Log(accounts.Message, true);
                return;
            }

            Directory.CreateDirectory(ExportPath);
            foreach (var account in accounts.Result)
            {
                var data = await _passwordManagerConnector.GetCustomerAccessDataForExport(account.CustomerNumber.GetValueOrDefault(), ExportType, ExportFileAndImageData);
                if (data.Status != StatusCode.OK)
                {
                    Log($"{account.AccountName}: {data.Message}", true);
                    continue;
                }

                var customerFolder = Path.Combine(ExportPath, string.Join("_", $"{account.CustomerNumber} {account.AccountName}".Split(Path.GetInvalidFileNameChars())));
                Directory.CreateDirectory(customerFolder);
                File.WriteAllText(Path.Combine(customerFolder, "Zugangsdaten.json"), JsonConvert.SerializeObject(data.Result, Formatting.Indented));

                if (ZipOption == CustomerAccessDataZipOption.ZipCustomerFolders)
                {
                    ZipFile.CreateFromDirectory(customerFolder, customerFolder + ".zip");
                    Directory.Delete(customerFolder, true);
                }

                Log($"{account.AccountName} exportiert.");
            }

            if (ZipOption == CustomerAccessDataZipOption.ZipMainFolder)
            {
                var zipFile = ExportPath.TrimEnd(Path.DirectorySeparatorChar) + ".zip";
                ZipFile.CreateFromDirectory(ExportPath, zipFile);
                Log($"Export nach {zipFile} gepackt.");
            }
        }
    }
}
