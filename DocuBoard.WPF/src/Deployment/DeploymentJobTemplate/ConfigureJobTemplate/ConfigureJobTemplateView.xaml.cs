/*
 * WPF user control code-behind whose constructor only loads the XAML-defined layout via
 * InitializeComponent; it adds no logic of its own.
 */
using DevExpress.Xpf.Editors;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Deployment.DeploymentJobTemplate.ConfigureJobTemplate
{
    /// <summary>
    /// Interaction logic for ConfigureJobTemplateView.xaml
    /// </summary>
    public partial class ConfigureJobTemplateView : UserControl
    {
        public ConfigureJobTemplateView()
        {
            this.InitializeComponent();
        }
    }
}
