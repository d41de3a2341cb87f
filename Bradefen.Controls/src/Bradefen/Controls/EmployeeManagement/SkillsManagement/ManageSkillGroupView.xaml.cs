/*
 * WPF user control whose constructor only loads its XAML-defined layout.
 */
using DevExpress.Mvvm;
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.EmployeeManagement.SkillsManagement
{
    /// <summary>
    /// Interaktionslogik für ManageSkillGroupView.xaml
    /// </summary>
    public partial class ManageSkillGroupView : UserControl
    {
        public ManageSkillGroupView()
        {
            // Builds the XAML-defined visual tree; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
