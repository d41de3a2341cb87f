using System.Windows.Media;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Wizard
{
    /// <summary>
    /// One page of a wizard whose owner view model is TOwner; the helper sets SharedState (its owner) when the page
    /// is added and calls OnInitialize each time the page is shown.
    /// </summary>
    public class WizardPageViewModel<TOwner> : BindableBase
    {
        private string _name;
        private ImageSource _image;
        private bool _isCurrent;

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value, () => Name);
        }

        public ImageSource Image
        {
            get => _image;
            set => SetProperty(ref _image, value, () => Image);
        }

        public TOwner SharedState { get; internal set; }

        /// <summary>
        /// True while this page is the helper's current page.
        /// </summary>
        public bool IsCurrent
        {
            get => _isCurrent;
            internal set => SetProperty(ref _isCurrent, value, () => IsCurrent);
        }

        /// <summary>
        /// A separator only titles the steps after it; navigation never stops on it.
        /// </summary>
        public virtual bool IsSeparator => false;

        public virtual void OnInitialize()
        {
        }
    }

    /// <summary>
    /// A step title between wizard pages.
    /// </summary>
    public class SeparatorWizardPageViewModel<TOwner> : WizardPageViewModel<TOwner>
    {
        public SeparatorWizardPageViewModel(string name)
        {
            Name = name;
        }

        public override bool IsSeparator => true;
    }
}
