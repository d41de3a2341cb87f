/*
 * Code-behind for the event log check editor. It caches the view model whenever the DataContext
 * changes, stops a popup editor from staying open, and makes Tab in the event id input run the add
 * command.
 */
using DevExpress.Xpf.Editors;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Bradefen.Controls.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Checks.EventLogCheck;

/// <summary>
/// Interaction logic for MonEventLogCheckEditView.xaml
/// </summary>
[SuppressMessage("ReSharper", "RedundantAssignment")]
public partial class MonEventLogCheckEditView
{
    private MonEventLogCheckEditViewModel _viewModel;
    public MonEventLogCheckEditView()
    {
        InitializeComponent();
        DataContextChanged += OnDataContextChanged;
    }
    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // A DataContext of another type leaves the previously cached view model in place.
        if (DataContext is not MonEventLogCheckEditViewModel viewModel)
        {
            return;
        }

        _viewModel = viewModel;
    }
    private void PopupBaseEdit_OnPopupOpening(object sender, OpenPopupEventArgs e)
    {
        // The cancel is queued on the dispatcher, so it runs after this opening handler has
        // returned.
        Dispatcher.BeginInvoke(() =>
        {
            ((PopupBaseEdit)sender).CancelPopup();
        });
    }

    private void UIElement_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key != Key.Tab)
        {
            return;
        }

        // Relies on OnDataContextChanged having already cached the view model; the field stays
        // null until then.
        _viewModel.AddEventIdCommand.Execute(null!);
        AddEventIdField.Focus();
        AddEventIdField.TrySetFocus(nameof(AddEventIdField));
    }
}
