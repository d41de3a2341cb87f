using DevExpress.Xpf.LayoutControl;
using System.Windows;

namespace DocuBoard.WPF.Views.DynamicLayoutControl
{
    #region Controller

    /// <summary>
    /// Exists only to substitute the customization controller below.
    /// </summary>
    public class DynamicLayoutControlController : LayoutControlController
    {
        public DynamicLayoutControlController(ILayoutControl control) : base(control)
        {
        }

        protected override LayoutControlCustomizationController CreateCustomizationController()
        {
            return new DynamicLayoutControlCustomizationController(this);
        }
    }

    #endregion

    #region CustomizationController

    public class DynamicLayoutControlCustomizationController : LayoutControlCustomizationController
    {
        public DynamicLayoutControl DynamicLayoutControl => (DynamicLayoutControl)ILayoutControl;

        /// <summary>
        /// Private sentinel compared by reference; only a new-item entry whose Data is this very
        /// object triggers the field editor.
        /// </summary>
        private readonly object _dynamicPropertiesIdentifier = new object();

        public DynamicLayoutControlCustomizationController(LayoutControlController controller) : base(controller)
        {
        }

        /// <summary>
        /// Called when the user confirms the "New Item" dialog.
        /// For the dynamic fields entry the fields are edited and updated
        /// instead of inserting a new element; all other items are handled
        /// by the base implementation.
        /// </summary>
        protected override FrameworkElement CreateNewItem(LayoutControlNewItemInfo itemInfo)
        {
            if (itemInfo.Data == _dynamicPropertiesIdentifier)
            {
                // The view model supplies the edited field set, which is then diffed against the
                // current fields.
                var fields = DynamicLayoutControl.DynamicFieldsViewModel.OnChangeDynamicFields();
                DynamicLayoutControl.UpdateDynamicFields(fields);

                // No element is inserted into the layout; the fields were updated above.
                return null;
            }

            return base.CreateNewItem(itemInfo);
        }
    }

    #endregion
}
