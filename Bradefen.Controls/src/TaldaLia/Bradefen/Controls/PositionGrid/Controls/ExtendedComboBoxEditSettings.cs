/*
 * Lets a grid column's combo box settings carry a nullable ShowCustomItems value (null by default)
 * and copies it onto each ComboBoxEdit the settings are applied to.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using System.Windows;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Controls
{
    public class ExtendedComboBoxEditSettings : ComboBoxEditSettings
    {
        #region members

        public static readonly DependencyProperty ShowCustomItemsProperty = DependencyProperty.Register("ShowCustomItems", typeof(bool?), typeof(ExtendedComboBoxEditSettings), new PropertyMetadata(null));
        public bool? ShowCustomItems { get { return (bool?)GetValue(ShowCustomItemsProperty); } set { SetValue(ShowCustomItemsProperty, value); } }

        #endregion
        #region methods

        /// <summary>
        /// Runs the base assignment first, then copies ShowCustomItems only when the editor is a
        /// ComboBoxEdit; any other editor type receives just the base settings.
        /// </summary>
        protected override void AssignToEditCore(IBaseEdit edit)
        {
            base.AssignToEditCore(edit);
            var e = edit as ComboBoxEdit;
            if (e == null)
            {
                return;
            }
            e.ShowCustomItems = ShowCustomItems;
        }

        #endregion
    }
}
