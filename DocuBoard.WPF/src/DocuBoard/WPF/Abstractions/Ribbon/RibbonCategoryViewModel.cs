/*
 * Holds a ribbon category's name and its pages as bindable properties, with change notification
 * raised through Caliburn's Set. The constructor starts Pages as an empty bindable collection, so
 * a binding sees a list rather than null.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;

namespace DocuBoard.WPF.Abstractions.Ribbon
{
    public class RibbonCategoryViewModel : PropertyChangedBase
    {
        private string _name;
        private IObservableCollection<RibbonPageViewModel> _pages;

        public RibbonCategoryViewModel()
        {
            Pages = new BindableCollection<RibbonPageViewModel>();
        }

        public string Name
        {
            get { return _name; }
            set
            {
                Set(ref _name, value);
            }
        }

        public IObservableCollection<RibbonPageViewModel> Pages
        {
            get { return _pages; }
            set
            {
                Set(ref _pages, value);
            }
        }
    }
}
