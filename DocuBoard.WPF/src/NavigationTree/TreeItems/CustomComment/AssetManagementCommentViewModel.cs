/*
 * Holds a bindable copy of one stored comment for the notes editor; each setter goes through
 * Caliburn.Micro's Set, so bound views are told when a value changes. The constructor copies every
 * field from a DTO, and a null DTO leaves all defaults: I3D 0, null texts and no creation date.
 */
using Bradefen.Data.WebServices.Monitoring;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment
{
    public class AssetManagementCommentViewModel : PropertyChangedBase
    {
        private int _i3D;
        private int _customerI3D;
        private int _objectI3D;
        private int _objectKind;
        private string _description;
        private string _shortDescription;
        private System.DateTime? _createdDate;

        public int I3D
        {
            get => _i3D;
            set => Set(ref _i3D, value);
        }

        public int CustomerI3D
        {
            get => _customerI3D;
            set => Set(ref _customerI3D, value);
        }

        public int ObjectI3D
        {
            get => _objectI3D;
            set => Set(ref _objectI3D, value);
        }

        public int ObjectKind
        {
            get => _objectKind;
            set => Set(ref _objectKind, value);
        }

        public string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }

        public string ShortDescription
        {
            get => _shortDescription;
            set => Set(ref _shortDescription, value);
        }

        public System.DateTime? CreatedDate
        {
            get => _createdDate;
            set => Set(ref _createdDate, value);
        }

        public AssetManagementCommentViewModel(AssetManagementCommentDTO data)
        {
            // A null DTO is how a missing comment becomes an empty one;
            // CustomCommentTreeItemViewModel reads I3D 0 as not stored and then skips the server
            // call on delete.
            if(data != null)
            {
                I3D = data.I3D;
                CustomerI3D = data.CustomerI3D;
                ObjectI3D = data.ObjectI3D;
                ObjectKind = data.ObjectKind;
                Description = data.Description;
                ShortDescription = data.ShortDescription;
                // Stays null when the DTO has none; DoSave then substitutes the current time.
                CreatedDate = data.CreatedDate;
            }
        }
    }
}
