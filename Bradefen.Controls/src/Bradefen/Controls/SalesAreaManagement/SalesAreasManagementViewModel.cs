using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Bradefen.Controls.EmployeeManagement.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.Administration.Employees.EmployeeSettings;
using DevExpress.Mvvm;

namespace Bradefen.Controls.SalesAreaManagement
{
    /// <summary>
    /// Lists the sales areas and saves or deletes the selected one.
    /// </summary>
    public class SalesAreasManagementViewModel : BindableBase
    {
        private readonly IEmployeeManagementConnector _connector;
        private ObservableCollection<SalesAreaDTO> _salesAreas;
        private SalesAreaDTO _selectedSalesArea;

        public ObservableCollection<SalesAreaDTO> SalesAreas
        {
            get => _salesAreas;
            set => SetProperty(ref _salesAreas, value, nameof(SalesAreas));
        }

        public SalesAreaDTO SelectedSalesArea
        {
            get => _selectedSalesArea;
            set => SetProperty(ref _selectedSalesArea, value, nameof(SelectedSalesArea));
        }

        public AsyncCommand SaveCommand { get; }
        public AsyncCommand DeleteCommand { get; }

        public SalesAreasManagementViewModel(IEmployeeManagementConnector connector)
        {
            _connector = connector;
            SalesAreas = new ObservableCollection<SalesAreaDTO>();
            SaveCommand = new AsyncCommand(Save, () => SelectedSalesArea != null);
            DeleteCommand = new AsyncCommand(Delete, () => SelectedSalesArea != null);
        }

        public async Task Load()
        {
            var result = await _connector.GetSalesAreasAsync();
            if (result.IsSuccess)
            {
                SalesAreas = new ObservableCollection<SalesAreaDTO>(result.Data);
            }
        }

        private async Task Save()
        {
            await _connector.UpdateSalesAreaAsync(SelectedSalesArea);
            await Load();
        }

        private async Task Delete()
        {
            var result = await _connector.DeleteSalesArea(SelectedSalesArea);
            if (result.IsSuccess)
            {
                SalesAreas.Remove(SelectedSalesArea);
            }
        }
    }
}
