/*
 * Wraps a driver record in a bindable object. It copies core fields from a driver DTO, keeps the
 * category object alongside its key, and holds a version list whose newest entry becomes the
 * selected version. Setting Category, Versions or SelectedVersion raises PropertyChanged.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
using DocuBoard.WPF.Annotations;
using DocuBoard.WPF.Resources;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotDownload
{
    public class DriverDepotDriverViewModel : AssetManagementDriverDepotDriverDTO, INotifyPropertyChanged
    {
        private List<AssetManagementDriverDepotDriverVersionDTO> _versions;
        private AssetManagementDriverDepotDriverVersionDTO _selectedVersion;
        private AssetManagementDriverDepotDriverCategoryDTO _category;

        /// <summary>
        /// Copies only I3D, Name, Description and CreatedBy; other DTO fields keep their defaults.
        /// Category goes through its setter so CategoryI3D follows it.
        /// </summary>
        public DriverDepotDriverViewModel(AssetManagementDriverDepotDriverDTO dto, AssetManagementDriverDepotDriverCategoryDTO category)
        {
            I3D = dto.I3D;
            Name = dto.Name;
            Description = dto.Description;
            Category = category;
            CreatedBy = dto.CreatedBy;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public AssetManagementDriverDepotDriverCategoryDTO Category
        {
            get => _category;
            set
            {
                _category = value;
                if (value != null)
                {
                    // A null category keeps the previous CategoryI3D instead of clearing it.
                    CategoryI3D = value.I3D;
                }

                OnPropertyChanged(nameof(Category));
            }
        }

        public List<AssetManagementDriverDepotDriverVersionDTO> Versions
        {
            get => _versions;
            set
            {
                _versions = value;
                OnPropertyChanged(nameof(Versions));
                // The latest ReleaseDate wins, with ties broken by the higher I3D; two versions
                // released the same day with I3D 4 and 5 select 5. A null or empty list sets
                // SelectedVersion to null.
                SelectedVersion = Versions?.OrderByDescending(x => x.ReleaseDate).ThenByDescending(x => x.I3D).FirstOrDefault();
            }
        }

        public AssetManagementDriverDepotDriverVersionDTO SelectedVersion
        {
            get => _selectedVersion;
            set
            {
                _selectedVersion = value;
                OnPropertyChanged(nameof(SelectedVersion));
            }
        }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
