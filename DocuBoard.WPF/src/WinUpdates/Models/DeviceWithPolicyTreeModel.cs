/*
 * Represents one device as a leaf in a policy tree, holding its id, name and own update policy,
 * and picks an icon showing whether a policy applies to it. The node keeps its device-kind parent
 * and a separately passed global customer node. ActivePolicyImage climbs through the kind, site
 * and customer nodes and then the global customer to find an inherited policy.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using System.Linq;
using System.Windows.Media.Imaging;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WinUpdates.Models
{
    public class DeviceWithPolicyTreeModel : PropertyChangedBase
    {
        private int _deviceI3D;
        private string _deviceName;
        private readonly DeviceKindWithPolicyTreeModel _parent;
        private WindowsUpdatePolicyDTO _policyTemplate;
        /// <summary>
        /// May be null; the icon lookup reads it only through null-conditional access.
        /// </summary>
        private readonly CustomerWithPolicyTreeModel _globalCustomer;

        public DeviceWithPolicyTreeModel(DeviceKindWithPolicyTreeModel parent, int deviceI3D, string deviceName, CustomerWithPolicyTreeModel globalCustomer, WindowsUpdatePolicyDTO policy)
        {
            _parent = parent;
            _globalCustomer = globalCustomer;
            DeviceI3D = deviceI3D;
            DeviceName = deviceName;
            PolicyTemplate = policy;
        }

        public int DeviceI3D
        {
            get
            {
                return _deviceI3D;
            }
            set
            {
                Set(ref _deviceI3D, value);
            }
        }

        public string DeviceName
        {
            get
            {
                return _deviceName;
            }
            set
            {
                Set(ref _deviceName, value);
            }
        }

        public WindowsUpdatePolicyDTO PolicyTemplate
        {
            get
            {
                return _policyTemplate;
            }
            set
            {
                Set(ref _policyTemplate, value);
            }
        }

        public BitmapImage ActivePolicyImage
        {
            get
            {
                // With no own policy, the device inherits: if the kind node, its site, that site's
                // customer or the global customer has a policy, the black-and-white icon is
                // returned; for example, a device and kind without policy under a site with one
                // stop at the site check. Each level up to the customer must exist.
                if (PolicyTemplate == null)
                {
                    if (GetParent().PolicyTemplate == null)
                    {
                        if (GetParent().GetSiteParent().PolicyTemplate == null)
                        {
                            if (GetParent().GetSiteParent().GetParent().PolicyTemplate == null)
                            {
                                if (_globalCustomer?.PolicyTemplate == null)
                                {
                                    // As a last fallback, the first global device kind whose Kind
                                    // equals this device's kind is used; a null global customer,
                                    // no match, or a match without a policy gives null, meaning no
                                    // icon.
                                    if (_globalCustomer?.DeviceKinds?.EmptyIfNull()
                                        ?.FirstOrDefault(x => x.Kind == GetParent().Kind)?.PolicyTemplate == null)
                                    {
                                        return null;
                                    }
                                }
                                return new BitmapImage(ResourceLinks.UpdatesBlackWhite);
                            }
                            return new BitmapImage(ResourceLinks.UpdatesBlackWhite);
                        }
                        return new BitmapImage(ResourceLinks.UpdatesBlackWhite);
                    }
                    return new BitmapImage(ResourceLinks.UpdatesBlackWhite);
                }
                // An own policy with a non-default Setting shows the not-active icon; the default
                // Setting shows the active updates icon.
                if (PolicyTemplate.Setting != default(TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.PatchSetting))
                {
                    return new BitmapImage(ResourceLinks.UpdatesNotActive);
                }
                return new BitmapImage(ResourceLinks.Updates);
            }
        }

        /// <summary>
        /// Exposes the kind node so the icon lookup can climb to the site and customer.
        /// </summary>
        public DeviceKindWithPolicyTreeModel GetParent()
        {
            return _parent;
        }
    }
}
