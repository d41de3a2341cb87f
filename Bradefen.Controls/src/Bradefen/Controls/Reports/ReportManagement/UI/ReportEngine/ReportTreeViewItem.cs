/*
 * Tree item that adds a bindable HasChildren flag. Nested levels also generate ReportTreeViewItem
 * containers, so every level of the tree uses this type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.Reports.ReportManagement.UI.ReportEngine
{
    public class ReportTreeViewItem : TreeViewItem
    {
        static ReportTreeViewItem()
        {
            // Registered without metadata, so HasChildren starts as false until it is set or
            // bound.
            HasChildrenProperty = DependencyProperty.Register("HasChildren",
               typeof(bool), typeof(ReportTreeViewItem));
        }

        public ReportTreeViewItem()
        {
        }

        public static DependencyProperty HasChildrenProperty;

        public bool HasChildren
        {
            get { return (bool)GetValue(HasChildrenProperty); }
            set { SetValue(HasChildrenProperty, value); }
        }

        /// <summary>
        /// Makes child containers ReportTreeViewItems too, so HasChildren is available at every
        /// depth.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ReportTreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is ReportTreeViewItem;
        }

    }
}
