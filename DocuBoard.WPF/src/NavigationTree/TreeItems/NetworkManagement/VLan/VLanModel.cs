/*
 * Wraps an AssetManagementVLanDTO as bindable, editable fields on top of RiverModel. There are two
 * ways to build one. The first makes a blank record for a customer and an optional site, with I3D
 * 0, and then calls SetUnchanged. The second hands a server DTO to the base constructor and sets
 * nothing in its own body. Name, VlanID, LowerIP, UpperIP and SubnetMask carry a not-empty string
 * validator, and every property from Name on is marked for change observation.
 */
using System.Linq;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Utilities.ValueValidation;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan
{
    /// <summary>
    /// Public Class for VLAN Card
    /// </summary>
    public class VLanModel : RiverModel<AssetManagementVLanDTO>
    {
        /// <summary>
        /// CustomerI3D and CustomerSiteI3D carry no ChangeObservation attribute, unlike the
        /// properties from Name onward.
        /// </summary>
        private int _customerI3D;
        private int? _customerSiteI3D;
        private string _name;
        private string _description;
        private string _vlanId;
        private string _lowerIp;
        private string _upperIp;
        private string _subnetMask;
        private int? _customerAssignmentI3D;

        /// <summary>
        /// Constructor for a new dto
        /// </summary>
        /// <param name="customerI3D"></param>
        /// <param name="customerSiteI3D"></param>
        public VLanModel(int customerI3D, int? customerSiteI3D)
        {
            // I3D 0 marks a record the server does not hold yet; VLanTreeItemViewModel checks I3D
            // > 0 before it adds a custom-category child or calls the delete service.
            I3D = 0;
            CustomerI3D = customerI3D;
            CustomerSiteI3D = customerSiteI3D;
            // Runs after the three assignments above, so the state it sets covers the record as
            // filled in here.
            SetUnchanged();
        }

        /// <summary>
        /// Constructor for dto from server
        /// </summary>
        /// <param name="dto"></param>
        public VLanModel(AssetManagementVLanDTO dto):base(dto)
        {
           
        }

        public int CustomerI3D
        {
            get { return _customerI3D; }
            set { Set(ref _customerI3D, value); }
        }

        /// <summary>
        /// Null means the VLAN is tied to no site; the tree items pass this value through
        /// unchanged.
        /// </summary>
        public int? CustomerSiteI3D
        {
            get { return _customerSiteI3D; }
            set { Set(ref _customerSiteI3D, value); }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        [StringValueValidator(NotEmpty = true, Name = "Name")]
        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public string Description
        {
            get { return _description; }
            set { Set(ref _description, value); }
        }

        /// <summary>
        /// Kept as a string, so the not-empty check is the only rule on it in this class; no
        /// numeric range is checked here.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        [StringValueValidator(NotEmpty = true, Name = "VlanID")]
        public string VlanID
        {
            get { return _vlanId; }
            set { Set(ref _vlanId, value); }
        }

        /// <summary>
        /// Like UpperIP and SubnetMask, only emptiness is checked here; neither the address format
        /// nor the order of the lower and upper bounds is checked in this class.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        [StringValueValidator(NotEmpty = true, Name = "LowerIP")]
        public string LowerIP
        {
            get { return _lowerIp; }
            set { Set(ref _lowerIp, value); }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        [StringValueValidator(NotEmpty = true, Name = "UpperIP")]
        public string UpperIP
        {
            get { return _upperIp; }
            set { Set(ref _upperIp, value); }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        [StringValueValidator(NotEmpty = true, Name = "SubnetMask")]
        public string SubnetMask
        {
            get { return _subnetMask; }
            set { Set(ref _subnetMask, value); }
        }

        /// <summary>
        /// Observed for changes but not validated, so null is accepted.
        /// </summary>
        [ChangeObservation(ChangeObservationType.Property)]
        public int? CustomerAssignmentI3D
        {
            get { return _customerAssignmentI3D; }
            set { Set(ref _customerAssignmentI3D, value); }
        }  
    }
}
