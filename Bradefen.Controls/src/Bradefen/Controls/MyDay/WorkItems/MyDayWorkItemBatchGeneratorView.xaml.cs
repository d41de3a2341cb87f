/*
 * Code-behind for a WPF user control; its constructor only calls InitializeComponent, which loads
 * the layout defined in the markup.
 */
using System.Windows.Controls;
using Bradefen.Controls.Interfaces;

namespace Bradefen.Controls.MyDay.WorkItems
{
    /// <summary>
    /// Interaktionslogik für MyDayWorkItemBatchGeneratorView.xaml
    /// </summary>
    public partial class MyDayWorkItemBatchGeneratorView : UserControl
    {
        public MyDayWorkItemBatchGeneratorView()
        {
            InitializeComponent();
        }
    }
}
