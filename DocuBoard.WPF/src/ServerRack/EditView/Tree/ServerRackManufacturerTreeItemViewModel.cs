/*
 * Represents a manufacturer node in the server rack tree, shown with a department icon. Its label
 * is the manufacturer's name, which it reads from and writes to the wrapped DTO that Initialize
 * sets.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.ServerRack.EditView.Tree
{
    public class ServerRackManufacturerTreeItemViewModel : TreeItemViewModel
    {
        private ServerRackTreeManufacturerDTO _manufacturer;

        public ServerRackTreeManufacturerDTO Manufacturer
        {
            get { return _manufacturer; }
            set
            {
                if (Equals(value, _manufacturer)) return;
                _manufacturer = value;
                NotifyOfPropertyChange(() => Manufacturer);
            }
        }

        public string ManufacturerName
        {
            // Throws NullReferenceException if read before Initialize has supplied a DTO.
            get => Manufacturer.Name;
            set
            {
                Manufacturer.Name = value;
                NotifyOfPropertyChange(() => ManufacturerName);
                // DisplayText is computed from the name, so it must be announced too, or the tree
                // label would keep the old text.
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        public override string DisplayText => ManufacturerName;

        public ServerRackManufacturerTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Department16);
        }

        public void Initialize(ServerRackTreeManufacturerDTO manufacturer)
        {
            Manufacturer = manufacturer;
        }
    }
}
