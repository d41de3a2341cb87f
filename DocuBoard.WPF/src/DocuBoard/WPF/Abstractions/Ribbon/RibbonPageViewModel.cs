/*
 * Represents one ribbon tab with a name, a selection flag and the groups it shows. Groups starts
 * as an empty observable collection, so bound views track additions. Assigning a new collection
 * through the setter raises PropertyChanged instead.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Abstractions.Ribbon
{
    public class RibbonPageViewModel : PropertyChangedBase
    {
        private IObservableCollection<RibbonGroupViewModel> _groups;
        private bool _isSelected;
        private string _name;

        public RibbonPageViewModel()
        {
            Groups = new BindableCollection<RibbonGroupViewModel>();
        }

        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }

        public IObservableCollection<RibbonGroupViewModel> Groups
        {
            get { return _groups; }
            set { Set(ref _groups, value); }
        }

        /// <summary>
        /// Bindable flag for the shown page; nothing here keeps other pages' flags in step.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set { Set(ref _isSelected, value); }
        }
    }
}
