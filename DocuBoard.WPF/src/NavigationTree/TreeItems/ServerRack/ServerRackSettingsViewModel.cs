using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Bradefen.Interfaces.ServerRack;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.ServerRack
{
    /// <summary>
    ///     View-Model für ServerRackSettingsView.xaml
    /// </summary>
    public class ServerRackSettingsViewModel : Screen
    {
        private int _customerId;

        private string _name;

        /// <summary>
        /// 0 marks a new rack; ApplySettings takes the id assigned by the service only in that
        /// case.
        /// </summary>
        private int _rackId;

        private ServerRackDTO _savedRack;

        private List<ServerRackTypes> _serverRackTypes;

        private ServerRackTypes _type;

        /// <summary>
        /// Ctor
        /// </summary>
        public ServerRackSettingsViewModel(int customerId, int rackId = 0, string name = null, ServerRackTypes type = 0)
        {
            Name = name;
            Type = type;
            RackId = rackId;
            CustomerId = customerId;
            // CanApply is the command's enable check, so Apply stays disabled while the name is
            // empty or whitespace.
            ApplySettingsCommand = new AsyncCommand(ApplySettings, CanApply);
            CancelSettingsCommand = new DelegateCommand(CancelSettings);
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get => _name;
            set => this.Set(ref _name, value);
        }

        /// <summary>
        /// Gets or sets the rack's type.
        /// </summary>
        /// <value>The rack's type.</value>
        public ServerRackTypes Type
        {
            get => _type;
            set => this.Set(ref _type, value);
        }

        /// <summary>
        /// Gets or sets the customer identifier.
        /// </summary>
        /// <value>The customer identifier.</value>
        public int CustomerId
        {
            get => _customerId;
            set => this.Set(ref _customerId, value);
        }

        /// <summary>
        /// Gets or sets the rack identifier.
        /// </summary>
        /// <value>The rack identifier.</value>
        public int RackId
        {
            get => _rackId;
            set => this.Set(ref _rackId, value);
        }

        /// <summary>
        /// Gets or sets the rack representation of input values.
        /// </summary>
        /// <value>The rack representation of input values.</value>
        public ServerRackDTO SavedRack
        {
            get => _savedRack;
            set => this.Set(ref _savedRack, value);
        }

        /// <summary>
        /// Gets or sets the server rack types.
        /// </summary>
        /// <value>The server rack types.</value>
        private List<ServerRackTypes> ServerRackTypes
        {
            get => _serverRackTypes;
            set => this.Set(ref _serverRackTypes, value);
        }

        /// <inheritdoc />
        public override string DisplayName
        {
            get => LocalizedStrings.ServerRackSettingsViewModel_Akzeptieren_Serverschrank_anlegen;
            // The setter is empty on purpose so the framework cannot overwrite the localized
            // dialog title.
            set { }
        }

        /// <summary>
        /// Gets the apply settings command.
        /// </summary>
        /// <value>The apply settings command.</value>
        public ICommand ApplySettingsCommand { get; }

        /// <summary>
        /// Gets the cancel settings command.
        /// </summary>
        /// <value>The cancel settings command.</value>
        public ICommand CancelSettingsCommand { get; }

        /// <summary>
        /// Determines whether this instance can apply.
        /// </summary>
        /// <returns><c>true</c> if this instance can apply; otherwise, <c>false</c>.</returns>
        private bool CanApply()
        {
            // The Type check excludes negative enum values; 0, the constructor default, counts as
            // a valid type.
            return !string.IsNullOrWhiteSpace(Name) && Type >= 0;
        }

        /// <summary>
        /// Applies the settings.
        /// </summary>
        public async Task ApplySettings()
        {
            // SavedRack is assigned before saving because the caller reads it after the dialog
            // closes with true.
            SavedRack = new ServerRackDTO
            {
                I3D = RackId,
                CustomerI3D = CustomerId,
                Name = Name,
                Type = Type
            };

            var racks = await IoC.Get<IServerRackService>().SaveServerRacks(SavedRack.ObjectToList());

            // For a new rack (I3D 0) the id comes from the first entry the service returns; an
            // empty result makes FirstOrDefault yield null and throws here.
            if (SavedRack.I3D == 0)
                SavedRack.I3D = racks.Data.FirstOrDefault().I3D;

            // Closing with true is what makes the caller add a tree item, so it must happen only
            // after the id is set.
            await TryCloseAsync(true);
        }

        /// <summary>
        /// Cancels the settings.
        /// </summary>
        private void CancelSettings()
        {
            // Closing with false makes the caller skip adding a tree item; the returned task is
            // not awaited.
            TryCloseAsync(false);
        }
    }
}
