/*
 * Code-behind for the job editing view. It exposes its ribbon so a host can merge it. It also
 * keeps a typed reference to the view model, which it updates whenever the DataContext changes. A
 * mouse double-click runs the view model's conditional-assignment edit command.
 */
using System.Windows.Controls;
using Zenvirix.DevExpressControls.Interfaces;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Implementations.Manager;
using DevExpress.Xpf.Ribbon;
using Zenvirix.MVVM.Util.Util.Extensions;
using Zenvirix.MVVM.Util.Interfaces;
using System.Windows.Input;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.Monitoring.Jobs;
/// <summary>
/// Interaction logic for MonJobEditView.xaml
/// </summary>
public partial class MonJobEditView : UserControl, IHaveRibbonToMerge
{
    private MonJobEditViewModel _viewModel;

    public MonJobEditView()
    {
        InitializeComponent();

        // The cast yields null when the DataContext is not a MonJobEditViewModel, so the
        // double-click handler needs a matching DataContext to be set first.
        DataContextChanged += (sender, args) => { _viewModel = DataContext as MonJobEditViewModel; };
    }

    public RibbonControl Ribbon => MyRibbonControl;

    private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        // The command is executed with a null parameter.
        _viewModel.EditConditionalAssignmentCommand.Execute(null);
    }
}
