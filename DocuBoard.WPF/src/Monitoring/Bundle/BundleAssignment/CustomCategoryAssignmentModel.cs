/*
 * Holds one custom category column for the condition editor: its id, name, data and object kinds
 * and default value, plus the option values the user can pick from.
 */
using System.Collections.ObjectModel;
using Bradefen.Interfaces.CustomCategory;

namespace DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment
{
    public class CustomCategoryAssignmentModel
    {
        public int ColumnI3D { get; set; }

        public string ColumnName { get; set; }

        public string DefaultValue { get; set; }

        public AssetManagementCustomCategoryFieldType DataKind { get; set; }

        public AssetManagementCustomCategoryObjectKind ObjectKind { get; set; }

        public ObservableCollection<string> AvailableOptions { get; set; }
    }
}
