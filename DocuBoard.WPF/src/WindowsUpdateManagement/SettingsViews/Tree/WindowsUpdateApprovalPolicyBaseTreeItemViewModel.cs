using System.Collections.Generic;
using System.Windows.Media;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Tree
{
    /// <summary>
    /// Base class for all tree positions with windows update policy settings.
    /// </summary>
    public abstract class WindowsUpdateApprovalPolicyBaseTreeItemViewModel : TreeItemViewModel
    {
        #region Properties

        private ImageSource _policyActiveImage;
        private bool _hasActivePolicy;
        private bool _hasInheritedPolicy;
        private bool _hasChildWithPolicy;
        private ImageSource _childWithPolicyImage;
        private bool _hasInactivePolicy;
        private List<AssetManagementWindowsUpdatePolicyAssignmentInformationDTO> _allPolicyAssignments;

        /// <summary>
        /// Image that indicates if an active (green) or inactive (red) policy exists.
        /// </summary>
        public ImageSource PolicyActiveImage
        {
            get { return _policyActiveImage; }
            set { Set(ref _policyActiveImage, value); }
        }

        /// <summary>
        /// Image that indicates if a child item has a policy.
        /// </summary>
        public ImageSource ChildWithPolicyImage
        {
            get { return _childWithPolicyImage; }
            set { Set(ref _childWithPolicyImage, value); }
        }

        /// <summary>
        /// Boool that indicates whether an active policy exists.
        /// </summary>
        public bool HasActivePolicy
        {
            get { return _hasActivePolicy; }
            set { Set(ref _hasActivePolicy, value); }
        }

        /// <summary>
        /// Boool that indicates whether a policy is inherited from a parent item.
        /// </summary>
        public bool HasInheritedPolicy
        {
            get { return _hasInheritedPolicy; }
            set { Set(ref _hasInheritedPolicy, value); }
        }

        /// <summary>
        /// Boool that indicates whether a child item has a policy.
        /// </summary>
        public bool HasChildWithPolicy
        {
            get { return _hasChildWithPolicy; }
            set { Set(ref _hasChildWithPolicy, value); }
        }

        /// <summary>
        /// Boool that indicates whether a inactive policy exists.
        /// </summary>
        public bool HasInactivePolicy
        {
            get { return _hasInactivePolicy; }
            set { Set(ref _hasInactivePolicy, value); }
        }

        /// <summary>
        /// Shared list of all policy assignments that every node evaluates; implementations read it
        /// without a null check, so it must be set before validation.
        /// </summary>
        public List<AssetManagementWindowsUpdatePolicyAssignmentInformationDTO> AllPolicyAssignments
        {
            get { return _allPolicyAssignments; }
            set { Set(ref _allPolicyAssignments, value); }
        }

        #endregion
        /// <summary>
        /// Recomputes the status flags and images from AllPolicyAssignments. True means the call
        /// comes from initialization, where the model's parent is used instead of the tree parent.
        /// </summary>
        public abstract void ValidatePolicy(bool parentFromInitialize);

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventAggregator"></param>
        protected WindowsUpdateApprovalPolicyBaseTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
        }
    }
}
