/*
 * Backs the ping check editor. On create or edit it first loads SNMP details for the current
 * customer, then builds a fresh MonPingCheckInput, either empty or filled from the check's stored
 * JSON. The input reaches the base class through MonCheckInput, and the ping check supplies no
 * self-healing input. CanSave tests the target, tries, success and warning counts in that order,
 * sets WarningText to the first problem found and stops there.
 */
using Newtonsoft.Json;
using RMM.Checks.Shared.Entities.PingCheck;
using Zenvirix.MVVM.Util.Util.Extensions;
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Network;
using System.Threading.Tasks;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.WPF.Resources;
using Bradefen.Interfaces.RMMMonitoring;

namespace DocuBoard.WPF.Views.Monitoring.Checks.PingCheck {
    public class MonPingCheckEditViewModel : MonCheckEditBaseViewModel {
        #region Private Field

        private MonPingCheckInput _checkInput;
        private BindableCollection<AssetManagementSNMPDetailDTO> _snmpDetails;

        #endregion

        #region Binding Fields

        public MonPingCheckInput CheckInput {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }
        public BindableCollection<AssetManagementSNMPDetailDTO> SnmpDetails {
            get => _snmpDetails;
            set => Set(ref _snmpDetails, value);
        }

        #endregion

        #region Overrides

        protected override string CheckName => LocalizedStrings.MonPingCheckEditViewModel_PingCheck;

        protected override MonCheckInputBase MonCheckInput => CheckInput;

        protected override MonSelfHealingInputBase MonSelfHealInput => null;

        /// <summary>
        /// Because this is async void, Check and CheckInput are assigned only after the SNMP load
        /// finishes, and callers cannot wait for that; bindings may see a null CheckInput until
        /// then.
        /// </summary>
        protected override async void OnInitCreate() {
            await LoadSnmpDetails();

            Check = new MonCheck(MonCheckType.PingCheck, MonCheckInterval.FiveMinutes);
            CheckInput = new MonPingCheckInput();
        }

        public override async void OnInitEdit() {
            await LoadSnmpDetails();
            
            CheckInput = new MonPingCheckInput();
            // Check.CheckInput holds a PingCheckInput serialized as JSON, and FromRmmEntity fills
            // the new bindable input from it.
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<PingCheckInput>(Check.CheckInput));
        }
        
        private async Task LoadSnmpDetails() {
            var contract = IoC.Get<IAssetManagementSnmpService>();
            // Restricts the lookup to the single current customer: customerI3D is cast to int?
            // before it is wrapped in the CustomerI3Ds list.
            var result = await contract.GetAllAssetManagementSnmpDetailByFilter(new GetAllAssetManagementSNMPDetailByCustomerRequest {
                Filter = new AssetManagementSNMPDetailFilter {
                    CustomerI3Ds = ((int?)customerI3D).ObjectToList()
                },
                LoadInfo = new AssetManagementSNMPDetailLoadInfo()
            });

            // On an error result SnmpDetails keeps its previous value, which is null if no load
            // has succeeded yet.
            if (!result.IsError) {
                SnmpDetails = new BindableCollection<AssetManagementSNMPDetailDTO>(result.Data);
            }
        }

        protected override bool CanSave() {
            if (string.IsNullOrWhiteSpace(CheckInput.Target)) {
                WarningText = LocalizedStrings.CanSave_DasZielMussAngegebenWerden;
                return false;
            }

            // The explicit null test is needed because a lifted comparison such as null <= 0
            // evaluates to false, so a null Tries would otherwise pass.
            if (CheckInput.Tries <= 0 || CheckInput.Tries == null) {
                WarningText = LocalizedStrings.MonPingCheckEditViewModel_CanSave_Versuche_müssen_größer_0_sein_;
                return false;
            }

            // The success count may equal Tries: with Tries 3, MinimumPingsSuccess 3 passes and 4
            // fails. A null count is rejected explicitly for the same reason as above.
            if (CheckInput.MinimumPingsSuccess > CheckInput.Tries || CheckInput.MinimumPingsSuccess == null) {
                WarningText = LocalizedStrings.MonPingCheckEditViewModel_CanSave_Erfolgreich_ab_muss_kleiner_als_die_Zahl_der_Versuche_sein;
                return false;
            }

            // The warning count must be strictly below the success count: with success 3, warning
            // 2 passes and warning 3 fails.
            if (CheckInput.MinimumPingsWarning >= CheckInput.MinimumPingsSuccess || CheckInput.MinimumPingsWarning == null) {
                WarningText = LocalizedStrings.MonPingCheckEditViewModel_CanSave_Warnung_ab_muss_kleiner_als_Erfolgreich_ab_sein;
                return false;
            }

            WarningText = LocalizedStrings.MonEditViewModel_CanSave_Dieser_Check_kann_hinzugefügt_oder_geändert_werden;
            return true;

        }
        #endregion
    }
}
