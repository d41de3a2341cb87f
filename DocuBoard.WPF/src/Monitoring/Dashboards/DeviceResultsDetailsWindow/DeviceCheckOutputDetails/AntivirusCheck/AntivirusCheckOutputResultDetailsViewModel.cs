using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using Bradefen.Interfaces.RMMMonitoring;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.WPF.Resources;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.Antivirus;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.AntivirusCheck
{
    /// <summary>
    /// ViewModel for AntivirusCheckOutputResultDetailsView.
    /// </summary>
    public class AntivirusCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
    {
        /// <summary>
        /// Service.
        /// </summary>
        private readonly IAssetManagementAntivirusProductService _antivirusProductService;

        /// <summary>
        /// Message manager.
        /// </summary>
        private readonly IMessageManager _messageManager;

        /// <summary>
        /// Property for CheckOutput.
        /// </summary>
        private AntivirusCheckOutput _checkOutput;

        /// <summary>
        /// Property for CheckInput.
        /// </summary>
        private AntivirusCheckInput _checkInput;

        /// <summary>
        /// * Property for Name.
        /// </summary>
        private string _name;

        /// <summary>
        /// Property for ExecutedAt.
        /// </summary>
        private DateTime _executedAt;

        /// <summary>
        /// Property for CheckResult.
        /// </summary>
        private MonCheckResult _checkResult;

        /// <summary>
        /// Property for CheckResults.
        /// </summary>
        private List<AntivirusCheckThreatModel> _checkResults;

        /// <summary>
        /// Prop for has threats.
        /// </summary>
        private bool _hasThreats;

        /// <summary>
        /// Selected threats.
        /// </summary>
        private BindableCollection<AntivirusCheckThreatModel> _selectedThreats;

        /// <summary>
        /// Initializes a new instance of the <see cref="AntivirusCheckOutputResultDetailsViewModel" /> class.
        /// </summary>
        /// <param name="antivirusProductService">Service.</param>
        /// <param name="messageManager">Message manager.</param>
        public AntivirusCheckOutputResultDetailsViewModel(IAssetManagementAntivirusProductService antivirusProductService, IMessageManager messageManager)
        {
            _antivirusProductService = antivirusProductService;
            _messageManager = messageManager;
            CheckResults = new List<AntivirusCheckThreatModel>();
            SelectedThreats = new BindableCollection<AntivirusCheckThreatModel>();
            // The commands are created before Initialize runs, so bindings find them as soon as
            // the view attaches.
            InitCommands();
            DisplayName = LocalizedStrings.AntivirusCheckOutputResultDetailsViewModel_AntivirusCheckOutputResultDetailsViewModel_AntivirusCheckDetails;
        }

        /// <summary>
        /// Command for releasing threat.
        /// </summary>
        public ICommand OrderReleaseCommand { get; set; }

        /// <summary>
        /// Command for deleting threat.
        /// </summary>
        public ICommand OrderDeleteCommand { get; set; }

        /// <summary>
        /// Command for doing nothing with the threat.
        /// </summary>
        public ICommand OrderDoNothingCommand { get; set; }

        /// <summary>
        /// Command for opening the gravity zone.
        /// </summary>
        public ICommand OrderOpenGravityZoneCommand { get; set; }

        /// <summary>
        /// Gets or sets the value of CheckOutput.
        /// </summary>
        public AntivirusCheckOutput CheckOutput
        {
            get => _checkOutput;
            set => Set(ref _checkOutput, value);
        }

        /// <summary>
        /// Gets or sets the value of CheckInput.
        /// </summary>
        public AntivirusCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }

        /// <summary>
        /// Gets or sets the value of CheckResult.
        /// </summary>
        public MonCheckResult CheckResult
        {
            get => _checkResult;
            set => Set(ref _checkResult, value);
        }

        /// <summary>
        /// Gets or sets the value of ExecutedAt.
        /// </summary>
        public DateTime ExecutedAt
        {
            get => _executedAt;
            set => Set(ref _executedAt, value);
        }

        /// <summary>
        /// Gets or sets the value of Name.
        /// </summary>
        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        /// <summary>
        /// Gets or sets the value of CheckResults.
        /// </summary>
        public List<AntivirusCheckThreatModel> CheckResults
        {
            get => _checkResults;
            set => Set(ref _checkResults, value);
        }

        /// <summary>
        /// Gets or sets the value of SelectedThreats.
        /// </summary>
        public BindableCollection<AntivirusCheckThreatModel> SelectedThreats
        {
            get => _selectedThreats;
            set => Set(ref _selectedThreats, value);
        }

        /// <summary>
        /// Gets or sets the value of HasThreats.
        /// </summary>
        public bool HasThreats
        {
            get => _hasThreats;
            set => Set(ref _hasThreats, value);
        }

        private void InitCommands()
        {
            OrderDeleteCommand = new AsyncCommand(OrderDelete);
            OrderReleaseCommand = new AsyncCommand(OrderRelease);
            OrderDoNothingCommand = new AsyncCommand(OrderDoNothing);
            OrderOpenGravityZoneCommand = new DelegateCommand(OrderOpenGravityZone);
        }

        /// <summary>
        /// Initializes the ViewModel.
        /// </summary>
        /// <param name="executedAt">The executed at.</param>
        /// <param name="checkI3D">The i3d of that check.</param>
        /// <param name="deviceI3D">The i3d of the device.</param>
        public async Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D, object checkSelfHealingOutput = null, object checkSelfHealingInput = null, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null)
        {
            CheckOutput = checkOutput as AntivirusCheckOutput;
            CheckInput = checkInput as AntivirusCheckInput;
            Name = name;
            ExecutedAt = executedAt;
            CheckResult = checkResult;
            HasThreats = false;

            // With no threat results, HasThreats stays false and the service is never queried.
            // CheckOutput comes from an "as" cast, so an output of another type throws here.
            if (CheckOutput.ThreatResults == null || !CheckOutput.ThreatResults.Any())
            {
                return;
            }

            // All antivirus and server threats of the device are fetched once; each check result
            // is then matched against this list in memory.
            Result<List<AntivirusThreatDTO>> serviceResultThreats = await _antivirusProductService.GetAntivirusThreatsByFilter(new AntivirusThreatFilter
            {
                DeviceI3Ds = deviceI3D.ObjectToList(),
                ProductTypes = new List<ProductType>
                {
                    ProductType.Antivirus,
                    ProductType.Server,
                }
            });

            // The flag is set only after the service call returns, so the view reflects the threat
            // list once this method resumes.
            HasThreats = true;
            foreach (AntivirusCheckThreatResult checkThreatResult in CheckOutput.ThreatResults)
            {
                // AntivirusThreat may be null when no DTO matches; the order actions skip such
                // rows.
                CheckResults.Add(new AntivirusCheckThreatModel { CheckThreatResult = checkThreatResult, AntivirusThreat = GetThreatDTO(serviceResultThreats.Data, checkThreatResult, CheckOutput.Antivirus) });
            }
        }

        /// <summary>
        /// Gets the threat dto.
        /// </summary>
        /// <param name="threats">Possible threats.</param>
        /// <param name="result">Found result.</param>
        /// <param name="identifier">Name of product from check.</param>
        /// <returns>A dto.</returns>
        private AntivirusThreatDTO GetThreatDTO(List<AntivirusThreatDTO> threats, AntivirusCheckThreatResult result, string identifier)
        {
            // Matching is by process name only, ignoring case, and the first match wins when
            // several threats share a name. A DTO with a null ProcessName throws here.
            AntivirusThreatDTO value = threats.FirstOrDefault(x => x.ProcessName.Equals(result.ProcessName, StringComparison.InvariantCultureIgnoreCase));

            // For Microsoft Defender with no matching DTO, a placeholder server-type DTO is
            // returned so the row still has a threat object.
            if (value == null && identifier.Equals("Microsoft Defender Antivirus"))
            {
                return new AntivirusThreatDTO
                {
                    ProductType = ProductType.Server,
                };
            }

            return value;
        }

        private async Task OrderRelease()
        {
            foreach (AntivirusCheckThreatModel checkThreat in SelectedThreats.Where(x => x.AntivirusThreat != null))
            {
                // The status is reset to None together with the new task, so the order is treated
                // as a new, unprocessed request.
                checkThreat.AntivirusThreat.ThreatTask = ThreatTask.Restore;
                checkThreat.AntivirusThreat.ThreatTaskStatus = ThreatTaskStatus.None;
                checkThreat.AntivirusThreat.LastActionTime = DateTime.Now;
            }

            // All selected threats are sent in one batch after the local objects have been
            // changed, so the UI already shows the new values even if the save fails.
            await _antivirusProductService.SaveOrUpdateAntivirusThreats(SelectedThreats.Select(x => x.AntivirusThreat).WithoutNull().ToList());
        }

        private async Task OrderDelete()
        {
            foreach (AntivirusCheckThreatModel checkThreat in SelectedThreats.Where(x => x.AntivirusThreat != null))
            {
                checkThreat.AntivirusThreat.ThreatTask = ThreatTask.Remove;
                checkThreat.AntivirusThreat.ThreatTaskStatus = ThreatTaskStatus.None;
                checkThreat.AntivirusThreat.LastActionTime = DateTime.Now;
            }

            await _antivirusProductService.SaveOrUpdateAntivirusThreats(SelectedThreats.Select(x => x.AntivirusThreat).WithoutNull().ToList());
        }

        private async Task OrderDoNothing()
        {
            foreach (AntivirusCheckThreatModel checkThreat in SelectedThreats.Where(x => x.AntivirusThreat != null))
            {
                // Only the status changes here; any earlier task and the last action time are
                // kept.
                checkThreat.AntivirusThreat.ThreatTaskStatus = ThreatTaskStatus.ManualDesision;
            }

            await _antivirusProductService.SaveOrUpdateAntivirusThreats(SelectedThreats.Select(x => x.AntivirusThreat).WithoutNull().ToList());
        }

        private void OrderOpenGravityZone()
        {
            // Opens the URL with the system's default handler, normally the browser.
            System.Diagnostics.Process.Start("https://cloud.gravityzone.bitdefender.com");
        }
    }
}
