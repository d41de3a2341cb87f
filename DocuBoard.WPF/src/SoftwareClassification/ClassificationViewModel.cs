using Bradefen.Data.WebServices.DocuBoard;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.SoftwareClassification
{
    /// <summary>
    /// One classification in the classification tree; its children are the classifications whose
    /// Parent is this one.
    /// </summary>
    public class ClassificationViewModel
    {
        public ClassificationViewModel(AssetManagementApplicationClassificationsDTO self)
        {
            Self = self;
            Child = new BindableCollection<ClassificationViewModel>();
        }

        public AssetManagementApplicationClassificationsDTO Self { get; }

        public BindableCollection<ClassificationViewModel> Child { get; }
    }
}
