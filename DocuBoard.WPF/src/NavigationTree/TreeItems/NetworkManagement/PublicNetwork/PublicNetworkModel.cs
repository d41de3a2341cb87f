/*
 * Holds the editable fields of one public network for a customer and optional customer site: name,
 * description, network ID, lower and upper IP bound and subnet mask, backed by
 * AssetManagementPublicNetworkDTO. A new network is created from the customer and site IDs with
 * I3D 0, while an existing one is handed to the base class constructor as a DTO. Every setter goes
 * through Set, and five string properties carry a not-empty validator.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Utilities.ValueValidation;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork
{
    public class PublicNetworkModel : RiverModel<AssetManagementPublicNetworkDTO>
    {
        private int _customerI3D;
        private int? _customerSiteI3D;
        private string _name;
        private string _description;
        private string _networkId;
        private string _lowerIp;
        private string _upperIp;
        private string _subnetMask;

        /// <summary>
        /// Used for a network that does not exist yet: only the owner IDs are known, and the site
        /// may be null.
        /// </summary>
        public PublicNetworkModel(int customerI3D, int? customerSiteI3D)
        {
            this.I3D = 0;
            this.CustomerI3D = customerI3D;
            this.CustomerSiteI3D = customerSiteI3D;
            
            // Runs after the initial assignments, so whatever it records includes the customer and
            // site IDs.
            this.SetUnchanged();
        }

        /// <summary>
        /// Passes the DTO on to the base class constructor; this class adds no mapping of its own.
        /// </summary>
        public PublicNetworkModel(AssetManagementPublicNetworkDTO dto) : base(dto)
        {
        }

        /// <summary>
        /// Neither owner ID carries a ChangeObservation attribute, unlike the user-edited text
        /// fields below.
        /// </summary>
        public int CustomerI3D
        {
            get { return this._customerI3D; }
            set { this.Set(ref this._customerI3D, value); }
        }

        public int? CustomerSiteI3D
        {
            get { return this._customerSiteI3D; }
            set { this.Set(ref this._customerSiteI3D, value); }
        }

        /// <summary>
        /// Name, NetworkID, LowerIP, UpperIP and SubnetMask are each marked as required not to be
        /// empty.
        /// </summary>
        [StringValueValidator(NotEmpty = true, Name = nameof(Name))]
        [ChangeObservation(ChangeObservationType.Property)]
        public string Name
        {
            get { return this._name; }
            set { this.Set(ref this._name, value); }
        }

        /// <summary>
        /// The only text field without a validator, so it may stay empty.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public string Description
        {
            get { return this._description; }
            set { this.Set(ref this._description, value); }
        }

        [StringValueValidator(NotEmpty = true, Name = nameof(NetworkID))]
        [ChangeObservation(ChangeObservationType.Property)]
        public string NetworkID
        {
            get { return this._networkId; }
            set { this.Set(ref this._networkId, value); }
        }

        [StringValueValidator(NotEmpty = true, Name = nameof(LowerIP))]
        [ChangeObservation(ChangeObservationType.Property)]
        public string LowerIP
        {
            get { return this._lowerIp; }
            set { this.Set(ref this._lowerIp, value); }
        }

        [StringValueValidator(NotEmpty = true, Name = nameof(UpperIP))]
        [ChangeObservation(ChangeObservationType.Property)]
        public string UpperIP
        {
            get { return this._upperIp; }
            set { this.Set(ref this._upperIp, value); }
        }

        [StringValueValidator(NotEmpty = true, Name = nameof(SubnetMask))]
        [ChangeObservation(ChangeObservationType.Property)]
        public string SubnetMask
        {
            get { return this._subnetMask; }
            set { this.Set(ref this._subnetMask, value); }
        }
    }
}
