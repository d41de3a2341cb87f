/*
 * Code-behind for the script editor that keeps a context menu of insertable parameter names in
 * step with the view model. It follows the DataContext and the load state, attaching to the
 * Parameters and ReturnParameters collections and to every item in them. Any add, remove or item
 * property change rebuilds the menu from scratch. Choosing an entry inserts text into the editor:
 * a parameter's name, or an assignment to a return parameter shaped for the selected script type.
 * A double click on a category tree row toggles expansion of nodes that have children.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using DevExpress.Xpf.Bars;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using GarteRex.Common.Extensions;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zenvirix.MVVM.Util.Util.Extensions;
using TreeListControl = DevExpress.Xpf.Grid.TreeListControl;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings;

public partial class ScriptSettingsView : UserControl
{
    /// <summary>
    /// The view model whose collections are currently hooked; UnsubscribeFromViewModel relies on it
    /// still pointing at the one that was subscribed to.
    /// </summary>
    private ScriptSettingsViewModel? _viewModel;

    public ScriptSettingsView()
    {
        InitializeComponent();
        // DataContextChanged swaps view models, while Loaded and Unloaded attach and detach so the
        // collections' event handlers do not keep a removed view referenced.
        DataContextChanged += OnDataContextChanged;
        Unloaded += OnUnloaded;
        Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing first stops handlers from being attached twice when Loaded follows a
        // DataContextChanged that already subscribed, or when Loaded fires again; removing a
        // handler that was never attached does nothing.
        UnsubscribeFromViewModel();
        SubscribeToViewModel();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        UnsubscribeFromViewModel();
    }

    private void UnsubscribeFromViewModel()
    {
        // Nothing is hooked without a view model or its MonScriptViewModel.
        if (_viewModel?.MonScriptViewModel is null)
        {
            return;
        }

        _viewModel.MonScriptViewModel.Parameters.CollectionChanged -= OnParametersCollectionChanged;
        _viewModel.MonScriptViewModel.ReturnParameters.CollectionChanged -= OnReturnParametersCollectionChanged;

        foreach (var parameter in _viewModel.MonScriptViewModel.Parameters.EmptyIfNull())
        {
            parameter.PropertyChanged -= OnPropertyChanged;
        }

        foreach (var returnParameter in _viewModel.MonScriptViewModel.ReturnParameters.EmptyIfNull())
        {
            returnParameter.PropertyChanged -= OnPropertyChanged;
        }
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // The old view model must be detached before _viewModel is overwritten, since
        // UnsubscribeFromViewModel reads that field.
        UnsubscribeFromViewModel();

        // A DataContext of another type leaves _viewModel null, so SubscribeToViewModel does
        // nothing.
        _viewModel = DataContext as ScriptSettingsViewModel;

        SubscribeToViewModel();
    }

    private void SubscribeToViewModel()
    {
        if (_viewModel?.MonScriptViewModel is null)
        {
            return;
        }

        // Items already present are hooked here; later items are hooked through collection changes.
        _viewModel.MonScriptViewModel.Parameters.CollectionChanged += OnParametersCollectionChanged;
        _viewModel.MonScriptViewModel.ReturnParameters.CollectionChanged += OnReturnParametersCollectionChanged;

        foreach (var parameter in _viewModel.MonScriptViewModel.Parameters.EmptyIfNull())
        {
            parameter.PropertyChanged += OnPropertyChanged;
        }

        foreach (var returnParameter in _viewModel.MonScriptViewModel.ReturnParameters.EmptyIfNull())
        {
            returnParameter.PropertyChanged += OnPropertyChanged;
        }

        // Builds the menu once for the current contents, because no change event has fired yet.
        BuildPopupMenu();
    }

    private void OnParametersCollectionChanged(object sender, NotifyCollectionChangedEventArgs ev)
    {
        // Removed items are detached and added items attached, so later property changes on
        // current items keep rebuilding the menu.
        BuildPopupMenu();

        foreach (PropertyChangedBase item in ev.OldItems.EmptyIfNull())
        {
            item.PropertyChanged -= OnPropertyChanged;
        }

        foreach (PropertyChangedBase item in ev.NewItems.EmptyIfNull())
        {
            item.PropertyChanged += OnPropertyChanged;
        }
    }

    /// <summary>
    /// Handles ReturnParameters the same way Parameters are handled.
    /// </summary>
    private void OnReturnParametersCollectionChanged(object sender, NotifyCollectionChangedEventArgs ev)
    {
        BuildPopupMenu();

        foreach (PropertyChangedBase item in ev.OldItems.EmptyIfNull())
        {
            item.PropertyChanged -= OnPropertyChanged;
        }

        foreach (PropertyChangedBase item in ev.NewItems.EmptyIfNull())
        {
            item.PropertyChanged += OnPropertyChanged;
        }
    }

    /// <summary>
    /// Every property change on a hooked item rebuilds the menu, because a changed name changes the
    /// entry text.
    /// </summary>
    private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        BuildPopupMenu();
    }

    private void BuildPopupMenu()
    {
        // The menu is cleared and recreated on every call rather than patched.
        PopupMenu.Items.Clear();

        var any = _viewModel.MonScriptViewModel.Parameters?.Any() == true;
        var anyReturnParameters = _viewModel.MonScriptViewModel.ReturnParameters?.Any() == true;

        if (any)
        {
            foreach (var parameter in _viewModel.MonScriptViewModel.Parameters)
            {
                // Example: DisplayName Server and ParameterName $srv give "Server ($srv)", while a
                // blank DisplayName gives just "$srv".
                var name = !string.IsNullOrWhiteSpace(parameter.DisplayName)
                    ? $"{parameter.DisplayName} ({parameter.ParameterName})"
                    : parameter.ParameterName;

                // Each button carries its parameter as CommandParameter, so the shared handler
                // knows which name to insert.
                PopupMenu.Items.Add(new BarButtonItem
                {
                    Content = name,
                    Command = new DelegateCommand<MonScriptParameter>(ExecuteMethod),
                    CommandParameter = parameter
                });
            }
        }

        // A separator appears only when both groups have entries.
        if (any && anyReturnParameters)
        {
            PopupMenu.Items.Add(new BarItemSeparator());
        }

        if (!anyReturnParameters)
        {
            return;
        }

        foreach (var parameter in _viewModel.MonScriptViewModel.ReturnParameters)
        {
            var name = !string.IsNullOrWhiteSpace(parameter.DisplayName)
                ? $"{parameter.DisplayName} ({parameter.ParameterName})"
                : parameter.ParameterName;

            PopupMenu.Items.Add(new BarButtonItem
            {
                Content = name,
                Command = new DelegateCommand<MonScriptReturnParameter>(ExecuteReturnParameterMethod),
                CommandParameter = parameter
            });
        }
    }

    private void ExecuteMethod(MonScriptParameter parameter)
    {
        // Inserts the bare parameter name into ScriptEdit.
        ScriptEdit.InsertText(parameter.ParameterName);
    }

    private void ExecuteReturnParameterMethod(MonScriptReturnParameter parameter)
    {
        var param = parameter.ParameterName;

        // Bash assignments take no leading $ and no spaces around =, so $result becomes "result=".
        if (_viewModel.MonScriptViewModel.SelectedScriptType == Bradefen.Interfaces.DocuBoard.MonScripts.MonScriptType.Bash)
        {
            if (param.StartsWith("$"))
            {
                param = param[1..];
            }

            ScriptEdit.InsertText($"{param}=");
            return;
        }

        // Other script types keep the name as given, with spaces around =, so $result becomes
        // "$result = ".
        ScriptEdit.InsertText($"{param} = ");
    }

    private void OnCategoryTreeDoubleClick(object sender, MouseButtonEventArgs e)
    {
        if (sender is not TreeListControl treeListControl)
        {
            return;
        }

        // Hit-testing the clicked element shows whether the double click landed on a row.
        var hitInfo = treeListControl.View.CalcHitInfo(e.OriginalSource as DependencyObject);

        // Clicks outside any row, and a RowHandle of int.MinValue, are treated as hitting no row.
        if (hitInfo is not { InRow: true } || hitInfo.RowHandle == int.MinValue)
        {
            return;
        }

        var row = treeListControl.GetRow(hitInfo.RowHandle);

        // Only nodes with children toggle, and marking the event handled stops further processing
        // of that double click; leaf rows pass it on unchanged.
        if (row is TreeItemViewModel { Children: not null and { Count: > 0 } } model)
        {
            model.IsExpanded = !model.IsExpanded;
            e.Handled = true;
        }
    }
}
