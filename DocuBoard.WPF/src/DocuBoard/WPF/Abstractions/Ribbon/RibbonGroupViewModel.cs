/*
 * Holds a named, imaged set of ribbon commands, the middle level between a page and its commands.
 * The collection starts empty and observable, so commands added later show in bound views.
 * Replacing the whole collection through the setter raises PropertyChanged instead.
 */
using System.Windows.Media;
using Caliburn.Micro;

namespace DocuBoard.WPF.Abstractions.Ribbon
{
    public class RibbonGroupViewModel : PropertyChangedBase
    {
        private IObservableCollection<RibbonCommandViewModel> _commands;
        private ImageSource _image;
        private string _name;

        public RibbonGroupViewModel()
        {
            // Assigned through the property, so Commands is non-null after construction unless a
            // caller later sets null.
            Commands = new BindableCollection<RibbonCommandViewModel>();
        }

        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }

        public IObservableCollection<RibbonCommandViewModel> Commands
        {
            get { return _commands; }
            set { Set(ref _commands, value); }
        }

        public ImageSource Image
        {
            get { return _image; }
            set { Set(ref _image, value); }
        }
    }
}
