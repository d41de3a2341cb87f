/*
 * Groups classification software view models under a publisher name. The collection starts empty,
 * so items can be added at once, and as a BindableCollection it raises change notifications to
 * bound controls.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.SoftwareClassification
{
    public class SoftwarePublisher
    {
        public SoftwarePublisher(string publisher)
        {
            Publisher = publisher;
            PublisherSoftware = new BindableCollection<ClassificationSoftwareViewModel>();
        }

        public string Publisher { get; set; }

        public BindableCollection<ClassificationSoftwareViewModel> PublisherSoftware { get; set; }
    }
}
