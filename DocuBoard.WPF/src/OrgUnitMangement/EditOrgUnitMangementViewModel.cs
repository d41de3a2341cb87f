/*
 * View model for a dialog that creates or edits an organisation unit for one customer. Initialize
 * must run first to set the customer and, when editing, the existing unit; that unit's name and
 * description fill the fields. Save sends both fields through the org-unit service and keeps the
 * returned unit in SavedUnit. It then publishes an OrgUnitChangedEvent on the UI thread and closes
 * the screen with a true result.
 */
using System; 
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Host.RestRequests;
using Bradefen.Data.WebServices.DocuBoard;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Events;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.OrgUnitMangement
{
    public class EditOrgUnitMangementViewModel : Screen
    {
        private readonly IEventAggregator _aggregator;
        private readonly IAssetMangementOrgUnitServerService _orgUnitService;

        public EditOrgUnitMangementViewModel(IEventAggregator aggregator, IAssetMangementOrgUnitServerService orgUnitService)
        {
            _aggregator = aggregator;
            _orgUnitService = orgUnitService;
            DisplayName = LocalizedStrings.EditOrgUnitMangementViewModel_EditOrgUnitMangementViewModel_NeueOrganisationseinheitAnlegen;
        }

        private int _customerI3D;
        public AssetManagementOrgUnitDTO _existingUnit;

        public AssetManagementOrgUnitDTO SavedUnit { get; set; }

        private string _name;
        public string Name
        {
            get => _name;
            set
            {
                Set(ref _name, value);
                // CanSave depends on Name, so its change is raised here. By Caliburn.Micro
                // convention CanSave guards Save, so the bound action is enabled or disabled to
                // match.
                NotifyOfPropertyChange(() => CanSave);
            }
        }

        private string _description;
        public string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }

        public bool CanSave => !string.IsNullOrWhiteSpace(this.Name);

        public void Initialize(int customerI3D, AssetManagementOrgUnitDTO existingUnit = null)
        {
            this._customerI3D = customerI3D;
            this._existingUnit = existingUnit;

            if (existingUnit != null)
            {
                this.Description = existingUnit.Description;
                this.Name = existingUnit.Name;
            }
        }
        public async Task Save()
        {
            // An existing unit is updated by its I3D; otherwise UnitI3D 0 asks the service to
            // create a new unit.
            if (_existingUnit != null)
            {
                var unitDto = await _orgUnitService.SaveOrUpdateAssetManagementOrgUnit(new SaveOrUpdateAssetManagementOrgUnitRequest
                {
                    UnitI3D = _existingUnit.I3D,
                    Description = this.Description,
                    Name = this.Name,
                    CustomerI3D = _customerI3D
                });

                // Data holds the unit as the service returned it, and the published event carries
                // that unit.
                SavedUnit = unitDto.Data;
                await _aggregator.PublishOnUIThreadAsync(new OrgUnitChangedEvent(SavedUnit));
            }
            else
            {
                var unitDto = await _orgUnitService.SaveOrUpdateAssetManagementOrgUnit(new SaveOrUpdateAssetManagementOrgUnitRequest
                {
                    UnitI3D = 0,
                    Description = this.Description,
                    Name = this.Name,
                    CustomerI3D = _customerI3D
                });

                SavedUnit = unitDto.Data;
                await _aggregator.PublishOnUIThreadAsync(new OrgUnitChangedEvent(SavedUnit));
            }
            // Closing with true reports success to a caller that opened this screen as a dialog.
            await TryCloseAsync(true);
        }
    }
}
