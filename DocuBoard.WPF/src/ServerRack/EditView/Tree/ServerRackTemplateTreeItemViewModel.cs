/*
 * Represents a template node in the server rack tree, with a template icon and the template's name
 * as its label. These are the only tree items that ServerrackEditView lets the user start
 * dragging.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.ServerRack.EditView.Tree
{
    public class ServerRackTemplateTreeItemViewModel : TreeItemViewModel
    {
        public ServerRackTemplateTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Template16);
        }

        private ServerRackTreeTemplateDTO _template;

        public ServerRackTreeTemplateDTO Template
        {
            get { return _template; }
            set
            {
                // Assigning the same instance is ignored, and replacing the DTO does not announce
                // TemplateName or DisplayText.
                if (Equals(value, _template)) return;
                _template = value;
                NotifyOfPropertyChange(() => Template);
            }
        }

        public string TemplateName
        {
            get => Template.Name;
            set
            {
                // Edits the shared DTO in place, so anything else holding that DTO sees the new
                // name; Template must be set first.
                Template.Name = value;
                NotifyOfPropertyChange(() => TemplateName);
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        public override string DisplayText => TemplateName;

        public void Initialize(ServerRackTreeTemplateDTO template)
        {
            Template = template;
        }
    }
}
