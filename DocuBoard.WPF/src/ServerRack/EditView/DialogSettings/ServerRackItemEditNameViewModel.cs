/*
 * Renames a server rack item. The constructor copies the item's name into Name. Once the name is
 * non-blank, apply writes it back and closes the screen with true; cancel closes with false and
 * leaves the item unchanged.
 */
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using System.Windows.Input;
using Caliburn.Micro;
using DocuBoard.WPF.Views.ServerRack.EditView.MainView;

namespace DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings
{
    public class ServerRackItemEditNameViewModel : Screen
    {
        private string _name;

        private ServerRackItemModel _serverRackItem;

        public override string DisplayName
        {
            get => LocalizedStrings.MonEditBundleAssignmentConditionView_Anzeigename;

            set
            {
            }
        }

        public string Name
        {
            get => _name;

            set => Set(ref _name, value);
        }

        public ServerRackItemModel ServerRackItem
        {
            get => _serverRackItem;

            set => Set(ref _serverRackItem, value);
        }

        public ICommand CancelSettingsCommand { get; set; }

        public ICommand ApplySettingsCommand { get; set; }

        /// <summary>
        /// editItem must not be null, since its name is read at once.
        /// </summary>
        public ServerRackItemEditNameViewModel(ServerRackItemModel editItem)
        {
            ServerRackItem = editItem;
            Name = ServerRackItem.Name;
            
            InitiateCommands();
        }

        /// <summary>
        /// The commands are created only here, after Name is set; their public setters let other
        /// code replace them.
        /// </summary>
        private void InitiateCommands()
        {
            ApplySettingsCommand = new DelegateCommand(ApplySettings, CanApply);
            CancelSettingsCommand = new DelegateCommand(CancelSettings);
        }

        private bool CanApply()
        {
            return !string.IsNullOrWhiteSpace(Name);
        }

        /// <summary>
        /// Only Name is written to the item, and TryCloseAsync is not awaited.
        /// </summary>
        private void ApplySettings()
        {
            ServerRackItem.Name = Name;

            TryCloseAsync(true);
        }

        private void CancelSettings()
        {
            TryCloseAsync(false);
        }
    }
}
