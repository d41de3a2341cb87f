/*
 * Code-behind for the create web account view. It only loads the XAML-defined content through
 * InitializeComponent and adds no logic of its own.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DocuBoard.WPF.Views.Administration.Customer.WebAccounts
{
    /// <summary>
    /// Interaction logic for CreateWebAccountView.xaml
    /// </summary>
    public partial class CreateWebAccountView : UserControl
    {
        #region Constructors

        public CreateWebAccountView()
        {
            this.InitializeComponent();
        }

        #endregion
    }
}
