using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace Zenvirix.DevExpressControls.Controls.DirectNow.MainView;

public partial class DirectNowMainView : UserControl
{
    private DirectNowMainViewModel _viewModel;

    public DirectNowMainView()
    {
        InitializeComponent();

        DataContextChanged += OnDataContextChanged;
    }

    /// <summary>
    /// Event that is called when the data context changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (!(DataContext is DirectNowMainViewModel viewModel))
        {
            return;
        }

        _viewModel = viewModel;
        _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
    }

    private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(_viewModel.SearchResult))
        {
            TreeListView.ExpandAllNodes();
        }
    }
}
