/*
 * Caliburn screen that holds another view model object; Initialize stores it and returns this
 * wrapper, so creation and setup can be chained.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Implementations.Wrapper
{
    public class WrapperViewModel : Screen
    {
        #region Properties

        public object ViewModel { get; private set; }

        #endregion Properties

        #region Functions

        public WrapperViewModel Initialize(object viewModel)
        {
            ViewModel = viewModel;
            return this;
        }

        #endregion Functions
    }
}
