/*
 * Models a device kind node in the policy tree that sits either directly under a customer or under
 * a customer site, depending on which constructor built it. Exactly one of the two parent
 * references is set, and the icon getters branch on whether the customer parent is present. A
 * site-level kind can inherit a policy from its site, from the site's customer, from the global
 * customer, or from the global customer's device kind of the same Kind.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WinUpdates.Models
{
    public class DeviceKindWithPolicyTreeModel : PropertyChangedBase
    {
        private readonly CustomerWithPolicyTreeModel _customerParent;
        private readonly CustomerSiteWithPolicyTreeModel _siteParent;
        private readonly CustomerWithPolicyTreeModel _globalCustomer;
        private DeviceKind _kind;
        private WindowsUpdatePolicyDTO _policyTemplate;
        private ObservableCollection<DeviceWithPolicyTreeModel> _devices;

        /// <summary>
        /// Customer-level constructor: no site parent and no global customer are stored, so the
        /// fallback checks only this customer.
        /// </summary>
        public DeviceKindWithPolicyTreeModel(CustomerWithPolicyTreeModel customerParent, DeviceKind kind,
            WindowsUpdatePolicyDTO policy)
        {
            _customerParent = customerParent;
            Kind = kind;
            PolicyTemplate = policy;

            Devices = new ObservableCollection<DeviceWithPolicyTreeModel>();
        }

        /// <summary>
        /// Site-level constructor: the site must have a parent customer, because ActivePolicyImage
        /// reads GetSiteParent().GetParent().
        /// </summary>
        public DeviceKindWithPolicyTreeModel(CustomerSiteWithPolicyTreeModel siteParent, DeviceKind kind,
            CustomerWithPolicyTreeModel globalCustomer, WindowsUpdatePolicyDTO policy)
        {
            _siteParent = siteParent;
            _globalCustomer = globalCustomer;
            Kind = kind;
            PolicyTemplate = policy;

            Devices = new ObservableCollection<DeviceWithPolicyTreeModel>();
        }

        public DeviceKind Kind
        {
            get => _kind;
            set { this.Set(ref _kind, value); }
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
                if (PolicyTemplate == null)
                {
                    // A customer-level kind without a policy shows the black-and-white icon only
                    // if the customer itself has one.
                    if (_customerParent != null)
                    {
                        return GetCustomerParent().PolicyTemplate == null ? null : new BitmapImage(ResourceLinks.UpdatesBlackWhite);
                    }

                    // For a site-level kind, the icon is left out only when none of these has a
                    // policy: the site, its customer, the global customer, or the global
                    // customer's entry with the same Kind. For example, if only the global
                    // customer's entry for this Kind has a policy, the result is
                    // UpdatesBlackWhite. A null _globalCustomer makes both global checks count as
                    // having no policy.
                    if ((GetSiteParent().PolicyTemplate == null) && (GetSiteParent().GetParent().PolicyTemplate == null)
                        && (_globalCustomer?.PolicyTemplate == null)
                        && (_globalCustomer?.DeviceKinds
                            .EmptyIfNull()
                            .FirstOrDefault(x => x.Kind == this.Kind)?.PolicyTemplate == null))
                    {
                        return null;
                    }

                    return new BitmapImage(ResourceLinks.UpdatesBlackWhite);
                }

                return PolicyTemplate.Setting != PatchSetting.Enabled
                    ? new BitmapImage(ResourceLinks.UpdatesNotActive)
                    : new BitmapImage(ResourceLinks.Updates);
            }
        }

        public BitmapImage HasOtherPoliciesImage
        {
            get
            {
                // Customer-level kinds never show the yellow marker; site-level kinds show it when
                // any of their devices has its own policy.
                if (_customerParent != null)
                {
                    return null;
                }

                return Devices.Any(x => x.PolicyTemplate != null) ? new BitmapImage(ResourceLinks.UpdatesYellow) : null;
            }
        }

        public ObservableCollection<DeviceWithPolicyTreeModel> Devices
        {
            get => _devices;
            set { this.Set(ref _devices, value); }
        }

        public CustomerWithPolicyTreeModel GetCustomerParent()
        {
            return _customerParent;
        }

        public CustomerSiteWithPolicyTreeModel GetSiteParent()
        {
            return _siteParent;
        }
    }
}
