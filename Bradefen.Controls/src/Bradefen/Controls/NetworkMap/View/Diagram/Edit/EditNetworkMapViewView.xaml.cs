/*
 * Code-behind for the network map edit view; after loading its markup, it sets the date editor's
 * null value to DateTime.MinValue.
 */
using System;
using System.Windows.Controls;

namespace Bradefen.Controls.NetworkMap.View.Diagram.Edit
{
    /// <summary>
    /// Interaction logic for EditNetworkMapViewView.xaml
    /// </summary>
    public partial class EditNetworkMapViewView : UserControl
    {
        public EditNetworkMapViewView()
        {
            InitializeComponent();
            this.DateEdit.NullValue = DateTime.MinValue;
        }
    }
}
