/*
 * Lets the user pick driver-depot operating systems from a list loaded through
 * IDriverDepotService, and optionally create a new one. The constructor starts the load without
 * awaiting it. On success AllOperatingSystems is set, and its setter rebuilds
 * FilteredOperatingSystems as (item, ticked) pairs, minus the excluded I3Ds and keeping earlier
 * ticks. Saving a new entry appends it, refilters and ticks it. The select command copies the
 * ticked items into SelectedOperatingSystems and closes the screen, so callers read that list
 * after closing.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.DriverDepot;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotSelectModels;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotSelectOperatingSystems
{
    public class DriverDepotSelectOperatingSystemsViewModel : Screen
    {
        private readonly IDriverDepotService _driverDepotService;
        /// <summary>
        /// May be null, meaning nothing is excluded; each item's I3D is checked against it in
        /// FilterOperatingSystems.
        /// </summary>
        private readonly List<int> _operatingSystemI3DsToExclude;
        private List<AssetManagementDriverDepotOperatingSystemDTO> _allOperatingSystems;
        /// <summary>
        /// Each pair holds an operating system (First) and whether it is ticked (Second); null
        /// until a load or save has filled AllOperatingSystems.
        /// </summary>
        private List<Pair<AssetManagementDriverDepotOperatingSystemDTO, bool>> _filteredOperatingSystems;
        private bool _isLoadingOperatingSystems;
        private readonly IMessageManager _messageManager;
        private AssetManagementDriverDepotOperatingSystemDTO _newOperatingSystem;

        /// <summary>
        /// Initializes new instance of the <see cref="DriverDepotSelectOperatingSystemsViewModel"/>.
        /// </summary>
        /// <param name="operatingSystemI3DsToExclude">Diese <see cref="AssetManagementDriverDepotOperatingSystemDTO"/> werden in der Liste nicht angezeigt.</param>
        public DriverDepotSelectOperatingSystemsViewModel(List<int> operatingSystemI3DsToExclude = null)
        {
            _operatingSystemI3DsToExclude = operatingSystemI3DsToExclude;
            DisplayName = LocalizedStrings.DriverDepotSelectOperatingSystemsViewModel_DriverDepotSelectOperatingSystemsViewModel_BetriebssystemAuswahl;
            _driverDepotService = IoC.Get<IDriverDepotService>();
            _messageManager = IoC.Get<IMessageManager>();

            InitializeCommands();
            // The property is getter-only, so this instance is never replaced, only refilled by
            // SelectOperatingSystems.
            SelectedOperatingSystems = new List<AssetManagementDriverDepotOperatingSystemDTO>();

            // Forget runs the load fire-and-forget, so the constructor returns before data arrives
            // and IsLoadingOperatingSystems marks the pending state.
            LoadAllOperatingSystems().Forget();
        }

        /// <summary>
        /// Übernimmt die selektierten Betriebssysteme in <see cref="SelectedOperatingSystems"/> und schließt die Ansicht.
        /// </summary>
        public ICommand SelectOperatingSystemsCommand { get; private set; }
        
        public ICommand AddNewOperatingSystemCommand { get; private set; }

        public ICommand SaveNewOperatingSystemCommand { get; private set; }

        /// <summary>
        /// Builds a new three-element array on every read: two values from beltetra.iid followed by
        /// null.
        /// </summary>
        public string[] DefaultArchitectures => new[]
        {
            beltetra.iid.xw(),
            beltetra.iid.xX(),
            null
        };

        public AssetManagementDriverDepotOperatingSystemDTO NewOperatingSystem
        {
            get => _newOperatingSystem;
            set
            {
                _newOperatingSystem = value;
                NotifyOfPropertyChange(() => NewOperatingSystem);
            }
        }

        public bool IsLoadingOperatingSystems
        {
            get => _isLoadingOperatingSystems;
            set
            {
                _isLoadingOperatingSystems = value;
                NotifyOfPropertyChange(() => IsLoadingOperatingSystems);
            }
        }

        public List<AssetManagementDriverDepotOperatingSystemDTO> AllOperatingSystems
        {
            get => _allOperatingSystems;
            // Assigning the list always refilters; adding to it in place does not.
            private set
            {
                _allOperatingSystems = value;
                FilterOperatingSystems();
            }
        }

        public List<Pair<AssetManagementDriverDepotOperatingSystemDTO, bool>> FilteredOperatingSystems
        {
            get => _filteredOperatingSystems;
            private set
            {
                _filteredOperatingSystems = value;
                NotifyOfPropertyChange(() => FilteredOperatingSystems);
            }
        }

        /// <summary>
        /// Die Liste wird erst nach dem Klick auf <see cref="SelectOperatingSystemsCommand"/> gefüllt.
        /// </summary>
        public List<AssetManagementDriverDepotOperatingSystemDTO> SelectedOperatingSystems { get; }

        /// <summary>
        /// Initialisiert die Commands.
        /// </summary>
        private void InitializeCommands()
        {
            SelectOperatingSystemsCommand = new DelegateCommand(SelectOperatingSystems, CanSelectOperatingSystems);
            AddNewOperatingSystemCommand = new DelegateCommand(AddNewOperatingSystem);
            // Saving stays disabled until NewOperatingSystem exists and has a Name that is not
            // blank.
            SaveNewOperatingSystemCommand = new AsyncCommand(SaveNewOperatingSystem, CanSaveNewOperatingSystem);
        }

        /// <summary>
        /// Bestimmt, ob <see cref="SaveNewOperatingSystemCommand"/> ausgeführt werden kann.
        /// </summary>
        /// <returns>True, falls man <see cref="SaveNewOperatingSystemCommand"/> ausführen kann.</returns>
        private bool CanSaveNewOperatingSystem()
        {
            // Covers both a null NewOperatingSystem, before AddNewOperatingSystem has run, and
            // names that are empty or whitespace only.
            if (string.IsNullOrWhiteSpace(NewOperatingSystem?.Name))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Speichert das neue Betriebssystem.
        /// </summary>
        private async Task SaveNewOperatingSystem()
        {
            // AllOperatingSystems may still be null if the load failed or has not finished, so an
            // empty list is created for the new entry.
            Result<AssetManagementDriverDepotOperatingSystemDTO> saved = await _driverDepotService.SaveOrUpdateDriverDepotOperatingSystem(NewOperatingSystem);
            // On error a message is shown and nothing is added; NewOperatingSystem is left as it
            // was.
            if (saved.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotSelectOperatingSystemsViewModel_SaveNewOperatingSystem_EsIstFolgenderFehlerBeimAnlegenDesBetriebssystemsAufgetreten01, Environment.NewLine, saved.Message), beltetra.iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Skips a missing result and an I3D already in the list, so saving the same entry
            // twice adds no duplicate row.
            if (saved?.Data == null || AllOperatingSystems?.Any(x => x.I3D == saved.Data.I3D) == true)
            {
                return;
            }

            AllOperatingSystems ??= new List<AssetManagementDriverDepotOperatingSystemDTO>();

            // Add changes the list in place without passing through the setter, so the filter is
            // rerun by hand on the next line.
            AllOperatingSystems.Add(saved.Data);
            // Refiltering rebuilds every pair but carries existing ticks over, so earlier choices
            // survive the save.
            FilterOperatingSystems();
            // Neues Betriebssystem soll direkt als selektiert markiert werden.
            Pair<AssetManagementDriverDepotOperatingSystemDTO, bool> newOperatingSystem = FilteredOperatingSystems.FirstOrDefault(x => x.First.I3D == saved.Data.I3D);
            // Null when the saved I3D is in the exclude list; the entry is then added to
            // AllOperatingSystems but neither shown nor ticked.
            if (newOperatingSystem != null)
            {
                newOperatingSystem.Second = true;
            }
        }

        /// <summary>
        /// Fügt dne neuen <see cref="AssetManagementDriverDepotOperatingSystemDTO"/> hinzu.
        /// </summary>
        private void AddNewOperatingSystem()
        {
            // Each call replaces any unsaved entry with a fresh instance.
            NewOperatingSystem = new AssetManagementDriverDepotOperatingSystemDTO();
        }

        /// <summary>
        /// Akzeptiert die Ansicht und sendet die <see cref="SelectedOperatingSystems"/>.
        /// </summary>
        private void SelectOperatingSystems()
        {
            // Clearing first makes repeated runs replace the earlier picks rather than append to
            // them.
            SelectedOperatingSystems.Clear();
            // Example: pairs (A, true), (B, false), (C, true) give SelectedOperatingSystems = [A,
            // C], in list order.
            SelectedOperatingSystems.AddRange(FilteredOperatingSystems.Where(x => x.Second).Select(x => x.First).ToList());
            // The returned task is not awaited, so the method returns before the screen has
            // finished closing.
            TryCloseAsync();
        }

        /// <summary>
        /// Bestimmt, ob <see cref="SelectOperatingSystemsCommand"/> ausgeführt werden kann.
        /// </summary>
        /// <returns>True, falls mindestens ein Element selektiert ist.</returns>
        private bool CanSelectOperatingSystems()
        {
            // False while the list is null, because the load is pending or failed, or while no
            // pair is ticked.
            return FilteredOperatingSystems?.Any(x => x.Second) == true;
        }

        /// <summary>
        /// Filtert die Liste der <see cref="AllOperatingSystems"/>.
        /// </summary>
        private void FilterOperatingSystems()
        {
            // The ticked DTOs are captured before the list is replaced, because the new pairs all
            // start unticked.
            List<AssetManagementDriverDepotOperatingSystemDTO> previousSelected = FilteredOperatingSystems?.Where(x => x.Second).Select(x => x.First).ToList();
            // With a null exclude list the check yields null, != true holds, and the item is kept;
            // a null AllOperatingSystems makes the filtered list null.
            FilteredOperatingSystems = AllOperatingSystems?.Where(x => _operatingSystemI3DsToExclude?.Contains(x.I3D) != true)
                .Select(x => new Pair<AssetManagementDriverDepotOperatingSystemDTO, bool>(x, false)).ToList();

            if (previousSelected != null)
            {
                // previousSelected holds the same instances that AllOperatingSystems still
                // contains, so those items match here and are ticked again.
                FilteredOperatingSystems?.Where(x => previousSelected.Contains(x.First)).ForEach(x => x.Second = true);
            }
        }

        /// <summary>
        /// Lädt von dem Service alle <see cref="AssetManagementDriverDepotOperatingSystemDTO"/>.
        /// </summary>
        private async Task LoadAllOperatingSystems()
        {
            IsLoadingOperatingSystems = true;
            Result<List<AssetManagementDriverDepotOperatingSystemDTO>> operatingSystems = await _driverDepotService.GetDriverDepotOperatingSystemsByFilter(new DriverDepotOperatingSystemFilter());
            if (operatingSystems.IsError)
            {
                // The flag is reset before the message box is shown, and AllOperatingSystems stays
                // null, so no list is shown and selection stays disabled.
                IsLoadingOperatingSystems = false;
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotAddDriverVersionViewModel_LoadAllOperatingSystems_EsIstFolgenderFehlerBeimLadenDerBetriebssystemeAufgetreten01, Environment.NewLine, operatingSystems.Message), beltetra.iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The setter refilters, which replaces any list an earlier save may have built.
            AllOperatingSystems = operatingSystems.Data;
            IsLoadingOperatingSystems = false;
        }
    }
}
