/*
 * Backs the dialog that creates or edits a network map view. It holds the editable name and the
 * chosen layout strategy, and Save writes both back into the view object given to the constructor.
 * The strategies on offer are found by reflection over every loaded assembly. The strategy chosen
 * last is kept in a static field shared by all instances, so a new view starts with the previous
 * choice. Ok, which is enabled only while the name is not blank, and Cancel just raise
 * RequestClose; the caller decides whether to call Save.
 */
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.NetworkMap.View.Diagram.LayoutStrategies;
using Bradefen.Data.WebServices.EmployeeArea;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap;
using DevExpress.Mvvm;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

namespace Bradefen.Controls.NetworkMap.View.Diagram.Edit
{
    public class EditNetworkMapViewViewModel : BindableBase, IRequestCloseDialog
    {
        private string _name;
        private ObservableCollection<ILayoutStrategy> _layoutStrategies;
        private ILayoutStrategy _selectedLayoutStrategy;
        private bool _isSaved;
        private NetworkMapViewDTO _view;
        private EmployeeDTO _employee;


        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value, () => Name);
        }

        public ObservableCollection<ILayoutStrategy> LayoutStrategies
        {
            get => _layoutStrategies;
            set => SetProperty(ref _layoutStrategies, value, () => LayoutStrategies);
        }

        public ILayoutStrategy SelectedLayoutStrategy
        {
            get => _selectedLayoutStrategy;
            // If the name still equals the current strategy's display name, it has not been
            // renamed, so it follows the new strategy. For example, a name of "Tree" while Tree is
            // selected becomes "Grid" when Grid is chosen. Before the first selection the current
            // strategy is null, so only a null name is replaced. The value must not be null,
            // because its DisplayName is read.
            set
            {
                //wenn der Name noch nicht umbenannt wurde, wird dieser hier anhand des layouts aktualisiert
                if (Name == SelectedLayoutStrategy?.DisplayName)
                {
                    Name = value.DisplayName;
                }

                SetProperty(ref _selectedLayoutStrategy, value, () => SelectedLayoutStrategy);

                // Kept across instances so that the next new view preselects this strategy.
                _lastSelectedLayoutStrategy = value.DisplayName;
            }
        }

        public bool IsSaved
        {
            get => _isSaved;
            set => SetProperty(ref _isSaved, value, () => IsSaved);
        }

        public NetworkMapViewDTO View
        {
            get => _view;
            set => SetProperty(ref _view, value, () => View);
        }

        public EmployeeDTO Employee
        {
            get => _employee;
            set => SetProperty(ref _employee, value, () => Employee);
        }

        static string _lastSelectedLayoutStrategy;

        public EditNetworkMapViewViewModel(NetworkMapViewDTO view, EmployeeDTO createdByUser = null)
        {
            View = view;
            IsSaved = view.I3D != 0;
            Name = view.Text;
            Employee = createdByUser;
            // Name is set before the strategies load, so the setter's rename check compares
            // against the view's own text.
            LoadLayoutStrategies(view);
            OkCommand = new DelegateCommand(() =>
            {
                RequestClose?.Invoke(this, true);
            }, () => !string.IsNullOrWhiteSpace(Name));

            CancelCommand = new DelegateCommand(() =>
            {
                RequestClose?.Invoke(this, false);
            });
        }

        private void LoadLayoutStrategies(NetworkMapViewDTO view)
        {
            // Each class in any loaded assembly that implements ILayoutStrategy is created through
            // its parameterless constructor; only the active ones are kept, sorted by display
            // name.
            LayoutStrategies = new ObservableCollection<ILayoutStrategy>(AppDomain
                .CurrentDomain
                .GetAssemblies()
                .SelectMany(f => f.GetTypes())
                .Where(f => typeof(ILayoutStrategy).IsAssignableFrom(f) && f.IsClass)
                .Select(Activator.CreateInstance)
                .Cast<ILayoutStrategy>()
                .Where(f => f.IsActive)
                .OrderBy(f => f.DisplayName));

            // A blank strategy marks a new view. It gets the strategy chosen last by display name,
            // or the alphabetically first one when none has been chosen yet. A stored view is
            // matched on the class name, which is what Save writes.
            if (string.IsNullOrWhiteSpace(view.LayoutStrategy)) //beim anlegen
            {
                SelectedLayoutStrategy = string.IsNullOrWhiteSpace(_lastSelectedLayoutStrategy) ? LayoutStrategies.First() : LayoutStrategies.First(f => f.DisplayName == _lastSelectedLayoutStrategy);
            }
            else
            {
                SelectedLayoutStrategy = LayoutStrategies.First(f => f.GetType().Name == view.LayoutStrategy);
            }
        }

        public NetworkMapViewDTO Save()
        {
            View.Text = Name;
            // The class name is stored, not the display name, so LoadLayoutStrategies can find the
            // strategy again by type.
            View.LayoutStrategy = SelectedLayoutStrategy.GetType().Name;
            return View;
        }

        public event EventHandler<bool> RequestClose;

        public DelegateCommand OkCommand { get; }
        public DelegateCommand CancelCommand { get; }
    }
}
