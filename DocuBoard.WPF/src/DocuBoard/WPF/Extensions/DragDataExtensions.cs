using System;
using System.Windows;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Extensions
{
    public static class DragDataExtensions
    {
        /// <summary>
        /// The dragged tree item: the first drag format that names a tree item view model type, or null.
        /// </summary>
        public static TreeItemViewModel GetTreeItemViewModel(this IDataObject data)
        {
            foreach (string format in data.GetFormats())
            {
                Type type = Type.GetType(format);
                if (typeof(TreeItemViewModel).IsAssignableFrom(type))
                {
                    return data.GetData(type) as TreeItemViewModel;
                }
            }

            return null;
        }
    }
}
