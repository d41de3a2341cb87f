/*
 * Code-behind for the shell view. Once its DataContext becomes a MainShellViewModel, it keeps that
 * view model and hooks the hosting window's Closing event so the view model is told when the
 * window closes. A routed command switches the selected navigation item to the DirectNow tab. A
 * small message class carrying a ribbon category is also defined here.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Shell
{
    public class HideRibbonCategoryEvent
    {
        public HideRibbonCategoryEvent(Abstractions.Ribbon.RibbonCategoryViewModel category)
        {
            Category = category;
        }

        public Abstractions.Ribbon.RibbonCategoryViewModel Category { get; private set; }
    }

    /// <summary>
    /// Interaction logic for MainShellView.xaml
    /// </summary>
    public partial class MainShellView : UserControl
    {
        private MainShellViewModel _viewModel;
        public MainShellView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is not MainShellViewModel viewModel)
                return;

            _viewModel = viewModel;

            var window = Window.GetWindow(this);
            window.Closing += (o, args) =>
            {
                viewModel.WindowClosed();
            };
        }

        private void CommandBinding_OnExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // FirstOrDefault gives null when no navigation item has the DirectNow tab type, so
            // SelectedShell is then cleared rather than left unchanged.
            _viewModel.SelectedShell = _viewModel.NavigationItems.FirstOrDefault(x => x.TabType == ShellSelectedTab.DirectNow);
        }
    }
}
