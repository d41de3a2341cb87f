using Bradefen.Interfaces.ItPlaner;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Tree
{
    /// <summary>
    /// Model for policy categories
    /// </summary>
    public class WindowsUpdateApprovalPolicyCategoryModel
    {
        /// <summary>
        /// The name of the category
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The parent of this object (could be a category or a customer/site)
        /// </summary>
        public WindowsUpdateApprovalPolicyBaseTreeItemViewModel Parent { get; set; }

        /// <summary>
        /// The device category kind
        /// </summary>
        public ChecklistVirtualObjectKind Kind { get; set; }

        /// <summary>
        /// Creates an instance of <see cref="WindowsUpdateApprovalPolicyCategoryModel"/>
        /// </summary>
        public WindowsUpdateApprovalPolicyCategoryModel()
        {
        }
    }
}
