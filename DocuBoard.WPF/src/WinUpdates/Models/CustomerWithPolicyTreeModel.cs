/*
 * Models a customer node in the policy tree and works out the icons for the Windows Update policy
 * that applies to it. A node whose CustomerI3D is null is handled apart: it shows no inherited
 * policy and summarizes only its own DeviceKinds. Other customers summarize their CustomerSites
 * and everything beneath them. Child site and device kind nodes read this node's PolicyTemplate
 * for their own fallback icons.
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
    public class CustomerWithPolicyTreeModel : PropertyChangedBase
    {
        private readonly CustomerWithPolicyTreeModel _globalCustomer;
        private int? _customerI3D;
        private string _customerName;
        private WindowsUpdatePolicyDTO _policyTemplate;

        private ObservableCollection<CustomerSiteWithPolicyTreeModel> _customerSites;

        private ObservableCollection<DeviceKindWithPolicyTreeModel> _deviceKinds;

        /// <summary>
        /// globalCustomer is the node whose policy serves as a fallback; both child collections are
        /// created empty here so the image getters can enumerate them without null checks.
        /// </summary>
        public CustomerWithPolicyTreeModel(int? customerI3D, string customerName, CustomerWithPolicyTreeModel globalCustomer, WindowsUpdatePolicyDTO policy)
        {
            _globalCustomer = globalCustomer;
            CustomerI3D = customerI3D;
            CustomerName = customerName;
            PolicyTemplate = policy;

            CustomerSites = new ObservableCollection<CustomerSiteWithPolicyTreeModel>();
            DeviceKinds = new ObservableCollection<DeviceKindWithPolicyTreeModel>();
        }

        public int? CustomerI3D
        {
            get => _customerI3D;
            set { this.Set(ref _customerI3D, value); }
        }

        public string CustomerName
        {
            get => _customerName;
            set { this.Set(ref _customerName, value); }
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
                // Without a policy of its own, a customer with an ID shows the black-and-white
                // inherited icon when the global customer has a policy, and a node with a null ID
                // shows nothing. For example, CustomerI3D = 5 with no own policy and a global
                // policy present gives UpdatesBlackWhite.
                if (PolicyTemplate == null)
                {
                    return this.CustomerI3D switch
                    {
                        null => null,
                        _ => _globalCustomer?.PolicyTemplate == null ? null : new BitmapImage(ResourceLinks.UpdatesBlackWhite)
                    };
                }

                // With its own policy, the node shows the Updates icon only when Setting is
                // Enabled, and UpdatesNotActive otherwise.
                return PolicyTemplate.Setting != PatchSetting.Enabled
                    ? new BitmapImage(ResourceLinks.UpdatesNotActive)
                    : new BitmapImage(ResourceLinks.Updates);
            }
        }

        public BitmapImage HasOtherPoliciesImage
        {
            get
            {
                // For a null-ID node only its direct device kinds count; the devices beneath those
                // kinds are not checked.
                if (this.CustomerI3D == null)
                {
                    if (!DeviceKinds.Any(x => x.PolicyTemplate != null))
                    {
                        return null;
                    }

                    return new BitmapImage(ResourceLinks.UpdatesYellow);
                }

                // Otherwise, yellow marks a policy set on any site, on any device kind in a site,
                // or on any device in such a kind; this node's own DeviceKinds are ignored on this
                // path.
                if ((CustomerSites.Any(x => x.PolicyTemplate != null))
                    || (CustomerSites.Any(x => x.DeviceKinds.Any(kind => kind.PolicyTemplate != null)))
                    || (CustomerSites.Any(x => x.DeviceKinds.Any(kind => kind.Devices.Any(dev => dev.PolicyTemplate != null)))))
                {
                    return new BitmapImage(ResourceLinks.UpdatesYellow);
                }

                return null;
            }
        }

        public ObservableCollection<CustomerSiteWithPolicyTreeModel> CustomerSites
        {
            get => _customerSites;
            set { this.Set(ref _customerSites, value); }
        }

        public ObservableCollection<DeviceKindWithPolicyTreeModel> DeviceKinds
        {
            get => _deviceKinds;
            set { this.Set(ref _deviceKinds, value); }
        }
    }
}
