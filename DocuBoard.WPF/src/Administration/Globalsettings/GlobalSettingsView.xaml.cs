/*
 * Code-behind for the global settings view; its constructor only loads the XAML content and adds
 * no behaviour.
 */
namespace DocuBoard.WPF.Views.Administration.Globalsettings
{
    using Caliburn.Micro;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;

    public partial class GlobalSettingsView : UserControl
    {
        public GlobalSettingsView()
        {
            this.InitializeComponent();
        }
    }

}
