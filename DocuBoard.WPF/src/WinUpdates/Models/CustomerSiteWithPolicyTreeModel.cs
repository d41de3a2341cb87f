/*
 * Models a customer site node in the policy tree and works out the icons that show which Windows
 * Update policy applies to it. The site's own PolicyTemplate wins; without one, the site falls
 * back to its parent customer's policy and then to the global customer's, both given at
 * construction. HasOtherPoliciesImage looks down the tree at the device kinds and devices under
 * this site. Both images are rebuilt on every read, and the setters only notify for their own
 * property, so the view sees a new image only when it reads it again.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.WinUpdates.Models
{
    public class CustomerSiteWithPolicyTreeModel : PropertyChangedBase
    {
        private readonly CustomerWithPolicyTreeModel _parent;
        private readonly CustomerWithPolicyTreeModel _globalCustomer;
        private int? _customerSiteI3D;
        private string _customerSiteName;
        private WindowsUpdatePolicyDTO _policyTemplate;
        private ObservableCollection<DeviceKindWithPolicyTreeModel> _deviceKinds;

        public CustomerSiteWithPolicyTreeModel(CustomerWithPolicyTreeModel parent, int? customerSiteI3D, string customerSiteName,
            CustomerWithPolicyTreeModel globalCustomer, WindowsUpdatePolicyDTO policy)
        {
            _parent = parent;
            _globalCustomer = globalCustomer;
            CustomerSiteI3D = customerSiteI3D;
            CustomerSiteName = customerSiteName;
            PolicyTemplate = policy;

            // DeviceKinds starts empty rather than null because HasOtherPoliciesImage enumerates
            // it without a null check.
            DeviceKinds = new ObservableCollection<DeviceKindWithPolicyTreeModel>();
        }

        public int? CustomerSiteI3D
        {
            get => _customerSiteI3D;
            set { this.Set(ref _customerSiteI3D, value); }
        }

        public string CustomerSiteName
        {
            get => _customerSiteName;
            set { this.Set(ref _customerSiteName, value); }
        }

        public WindowsUpdatePolicyDTO PolicyTemplate
        {
            get => _policyTemplate;
            set { this.Set(ref _policyTemplate, value); }
        }

        public BitmapImage ActivePolicyImage
        {
            get
            {
                // With no policy of its own, the site shows an inherited policy: the
                // black-and-white icon if the parent customer or, failing that, the global
                // customer has a policy, and no image otherwise. GetParent() is dereferenced here,
                // so the site must have been built with a non-null parent.
                if (PolicyTemplate == null)
                {
                    return GetParent().PolicyTemplate switch
                    {
                        null => _globalCustomer?.PolicyTemplate == null ? null : new BitmapImage(ResourceLinks.UpdatesBlackWhite),
                        _ => new BitmapImage(ResourceLinks.UpdatesBlackWhite)
                    };
                }

                // An own policy whose Setting is anything but PatchSetting.Enabled shows the
                // inactive icon.
                return PolicyTemplate.Setting != PatchSetting.Enabled
                    ? new BitmapImage(ResourceLinks.UpdatesNotActive)
                    : new BitmapImage(ResourceLinks.Updates);
            }
        }

        public BitmapImage HasOtherPoliciesImage
        {
            get
            {
                // Yellow when any device kind of this site, or any device under one of those
                // kinds, carries its own policy; the site's own PolicyTemplate is not counted
                // here.
                if ((DeviceKinds.Any(x => x.PolicyTemplate != null))
                    || (DeviceKinds.Any(kind => kind.Devices.Any(x => x.PolicyTemplate != null))))
                {
                    return new BitmapImage(ResourceLinks.UpdatesYellow);
                }

                return null;
            }
        }

        public ObservableCollection<DeviceKindWithPolicyTreeModel> DeviceKinds
        {
            get => _deviceKinds;
            set { this.Set(ref _deviceKinds, value); }
        }

        public CustomerWithPolicyTreeModel GetParent()
        {
            return _parent;
        }
    }
}
