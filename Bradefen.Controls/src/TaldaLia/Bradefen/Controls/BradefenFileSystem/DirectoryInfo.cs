/*
 * Wraps a DirectoryDTO for data binding: Name and DocumentCount read and write straight through to
 * the DTO and raise change notifications, while FolderKind lives only on this wrapper.
 */
using Bradefen.Data.WebServices.Administration.FileManagement;
using DevExpress.Mvvm;

namespace TaldaLia.Bradefen.Controls.BradefenFileSystem
{
    public class DirectoryInfo : BindableBase
    {
        private FolderKind _folderKind;
        public DirectoryDTO Model { get; }

        /// <summary>
        /// I3D and ParentI3D have no setters and no notifications, so bound views only see the DTO
        /// values read at binding time.
        /// </summary>
        public int I3D => Model.I3D;

        public int? ParentI3D => Model.ParentDirectoryI3D;

        public int DocumentCount
        {
            get => Model.DocumentCount;
            set
            {
                // Changes the shared DTO itself. RaisePropertyChanged fires on every set, even
                // when the value is unchanged.
                Model.DocumentCount = value;
                RaisePropertyChanged(nameof(DocumentCount));
            }
        }

        public string Name
        {
            get => Model.Name;
            set
            {
                Model.Name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        public FolderKind FolderKind
        {
            get => _folderKind;
            // SetProperty raises the notification only when the new value differs from the stored
            // one.
            set => SetProperty(ref _folderKind, value, nameof(FolderKind));
        }

        public DirectoryInfo(DirectoryDTO model, FolderKind folderKind)
        {
            this.Model = model;
            this.FolderKind = folderKind;
        }
    }
}
