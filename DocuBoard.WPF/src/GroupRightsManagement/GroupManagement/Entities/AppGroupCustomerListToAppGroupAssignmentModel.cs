/*
 * Editable row linking one app group to a customer list. It stores the flag as IsWhiteList, the
 * inverse of the DTO's IsBlackList, and uses null to mean the group has no assignment.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration;

namespace DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement.Entities
{
    public class AppGroupCustomerListToAppGroupAssignmentModel : PropertyChangedBase
    {
        private int _i3d;
        private int _appGroupI3D;
        private int _appGroupCustomerListI3D;
        private string _appGroupName;
        private bool? _isWhiteList;

        /// <summary>
        /// isBlackList true gives IsWhiteList false and vice versa, while null stays null.
        /// AppGroupCustomerListI3D is not set here and stays 0 until assigned.
        /// </summary>
        public AppGroupCustomerListToAppGroupAssignmentModel(int appGroupI3D, string appGroupName, bool? isBlackList, int i3d = 0)
        {
            I3D = i3d;
            AppGroupI3D = appGroupI3D;
            AppGroupName = appGroupName;
            IsWhiteList = isBlackList.HasValue ? !isBlackList : null;
        }

        public int I3D
        {
            get => _i3d;
            set => Set(ref _i3d, value);
        }

        public int AppGroupI3D
        {
            get => _appGroupI3D;
            set => Set(ref _appGroupI3D, value);
        }

        public string AppGroupName
        {
            get => _appGroupName;
            set => Set(ref _appGroupName, value);
        }

        public int AppGroupCustomerListI3D
        {
            get => _appGroupCustomerListI3D;
            set => Set(ref _appGroupCustomerListI3D, value);
        }

        public bool? IsWhiteList
        {
            get => _isWhiteList;
            set => Set(ref _isWhiteList, value);
        }

        public AppGroupCustomerListToAppGroupAssignmentDTO ToDto()
        {
            // Inverts the flag back for the DTO. A null IsWhiteList reads as false and is
            // therefore sent as IsBlackList true, and I3D is not copied.
            return new AppGroupCustomerListToAppGroupAssignmentDTO {AppGroupI3D = AppGroupI3D, AppGroupCustomerListI3D = AppGroupCustomerListI3D, IsBlackList = !IsWhiteList.GetValueOrDefault()};
        }
    }
}
