/*
 * Code-behind for the view shown when layout generation fails. It keeps the diagram view model for
 * bindings and shows the exception message.
 */
using System;
using System.Windows.Controls;
using Bradefen.Controls.NetworkMap.View.Diagram;

namespace Bradefen.Controls.NetworkMap.View.Diagram.Errors
{
    /// <summary>
    /// Interaction logic for ErrorGeneratingLayoutView.xaml
    /// </summary>
    public partial class ErrorGeneratingLayoutView : UserControl
    {
        public NetworkMapDiagramViewModel DiagramViewModel { get; }

        public ErrorGeneratingLayoutView(NetworkMapDiagramViewModel diagramViewModel, Exception exception)
        {
            InitializeComponent();
            this.DiagramViewModel = diagramViewModel;
            // Only the message text is shown, and the exception must not be null.
            this.ErrorTextBlock.Text = exception.Message;
        }
    }
}
