/*
 * Parses two quoted component strings, one for a group and one for a member, into domain and name
 * pairs, then classifies the member against the group. Setting GroupComponent or PartComponent
 * splits the value on double quotes. When exactly five pieces result, pieces one and three are
 * stored as domain and name and CheckIsLocal runs again. A value that doesn't split into five
 * pieces leaves the earlier domain, name and type in place.
 */
using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;
using System;
using System.Linq;

namespace DocuBoard.Contracts.ActiveDirectory.DataObjects
{
    public class LocalGroupUser
    {
        private string _groupComponent;
        public string GroupComponent
        {
            get
            {
                return _groupComponent;
            }

            set
            {
                _groupComponent = value;

                SetLocalGroupVariables();
            }
        }

        private string _partComponent;
        public string PartComponent
        {
            get
            {
                return _partComponent;
            }

            set
            {
                _partComponent = value;

                SetLocalPartVariables();
            }
        }

        public string PartDomain { get; private set; }
        public string PartName { get; private set; }
        public string GroupDomain { get; private set; }
        public string GroupName { get; private set; }

        public LocalGroupAssigneType? AssigneType { get; set; }

        /// <summary>
        /// A null member clears the type. Otherwise the type is only reassigned when the member
        /// string contains Win32_Group or Win32_UserAccount, so an unmatched string keeps the
        /// earlier value.
        /// </summary>
        private void CheckIsLocal()
        {
            if(PartComponent == null)
            {
                AssigneType = null;
                return;
            }

            // Same domain as the group counts as local: a group then becomes Group, while a local
            // user has no type.
            if(PartDomain == GroupDomain)
            {
                if(PartComponent.Contains("Win32_Group"))
                {
                    AssigneType = LocalGroupAssigneType.Group;
                }
                else if(PartComponent.Contains("Win32_UserAccount"))
                {
                    AssigneType = null;
                }
                return;
            }
            // Different domains give the foreign types, including a null group domain against a
            // parsed member domain.
            if(PartComponent.Contains("Win32_Group"))
            {
                AssigneType = LocalGroupAssigneType.ForeignGroup;
            }
            else if(PartComponent.Contains("Win32_UserAccount"))
            {
                AssigneType = LocalGroupAssigneType.ForeignUser;
            }
        }

        private void SetLocalGroupVariables()
        {
            if(GroupComponent == null)
            {
                GroupDomain = null;
                GroupName = null;
                CheckIsLocal();
                return;
            }
            // For example, a value shaped like x"DOM"y"Admins" splits into x, DOM, y, Admins and
            // an empty tail, giving domain DOM and name Admins.
            var comp = GroupComponent.Split('"');
            // Any other piece count returns early, such as a name that itself contains a quote,
            // and updates neither the fields nor the type.
            if(comp.Length != 5)
            {
                return;
            }

            GroupDomain = comp[1];
            GroupName = comp[3];
            CheckIsLocal();
        }

        private void SetLocalPartVariables()
        {
            if(PartComponent == null)
            {
                PartDomain = null;
                PartName = null;
                CheckIsLocal();
                return;
            }

            var comp = PartComponent.Split('"');
            if(comp.Length != 5)
            {
                return;
            }
            PartDomain = comp[1];
            PartName = comp[3];
            CheckIsLocal();
        }
    }
}
