using Bradefen.Data.WebServices.DocuBoard;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.SoftwareClassification
{
    /// <summary>
    /// One program in the classification screen with the classification it is assigned to.
    /// </summary>
    public class ClassificationSoftwareViewModel : PropertyChangedBase
    {
        private AssetManagementApplicationClassificationsDTO _classification;
        private bool _isDsgvoRelevant;

        public ClassificationSoftwareViewModel(AssetManagementApplicationLiteDTO software, AssetManagementApplicationClassificationsDTO classification, bool isDsgvoRelevant)
        {
            Software = software;
            _classification = classification;
            _isDsgvoRelevant = isDsgvoRelevant;
        }

        public AssetManagementApplicationLiteDTO Software { get; }

        public AssetManagementApplicationClassificationsDTO Classification
        {
            get => _classification;
            set => Set(ref _classification, value);
        }

        public bool IsDsgvoRelevant
        {
            get => _isDsgvoRelevant;
            set => Set(ref _isDsgvoRelevant, value);
        }
    }
}
