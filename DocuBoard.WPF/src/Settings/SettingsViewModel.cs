/*
 * Conducts the settings dialog. SetPages stores the full page list and fills Items, SearchText
 * filters that list by tag, and selecting a page activates it and starts its Initialize once in
 * the background. Accept saves every initialized page in parallel and closes only if none reports
 * an error; otherwise it lists the failures. A HotReloadSettingsRequested event closes this
 * instance and reopens the settings on the requested page type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Logging;
using DocuBoard.WPF.Events;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.MonitoringShell;
using Microsoft.WindowsAPICodePack.Dialogs;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Settings;

public sealed class SettingsViewModel : Conductor<SettingsPage>.Collection.OneActive, IHandle<HotReloadSettingsRequested>
{
    //================================================================
    //= Init
    //================================================================

    private readonly IMessageManager _messageManager;
    private readonly IEventAggregator _eventAggregator;

    public SettingsViewModel(IEventAggregator eventAggregator,IMessageManager messageManager)
    {
        _messageManager = messageManager;
        _eventAggregator = eventAggregator;
        DisplayName = LocalizedStrings.MonitoringShellView_Einstellungen;

        // Subscribing on the UI thread makes HandleAsync run on the UI thread.
        eventAggregator.SubscribeOnUIThread(this);

        AcceptCommand = new AsyncCommand(Accept);
    }

    public ICommand AcceptCommand { get; }


    //================================================================
    //= Extra
    //================================================================

    private SettingsPage[] _originalPages;

    //================================================================
    //= Api
    //================================================================

    private string _searchText;

    public string SearchText
    {
        get => _searchText;
        set
        {
            value ??= string.Empty;

            // Set returns true only when the text changed, so assigning the same text again does
            // not filter again.
            if (Set(ref _searchText, value)) Search();
        }
    }

    private SettingsPage _selectedPage;

    public SettingsPage SelectedPage
    {
        get => _selectedPage;
        set
        {
            Set(ref _selectedPage, value);

            // Activation happens on every assignment, even when Set reported no change.
            ActivateItemAsync(_selectedPage);

            var page = _selectedPage;
            // Initialize runs on the thread pool only for pages not yet initialized. The captured
            // page local keeps the lambda on this page even if the selection changes meanwhile.
            if (page != null && !page.Initialized)
                Task.Run(async () =>
                {
                    using var setter = IsLoadingHelper.Set(f => page.IsLoading = f);
                    await page.Initialize();
                });
        }
    }

    public void SetPages(params SettingsPage[] pages)
    {
        _originalPages = pages;

        Items.Clear();
        Items.AddRange(pages);

        // With two or more pages the second one is selected; with zero or one page nothing is
        // selected.
        if (Items.Count > 1) SelectedPage = Items[1];
    }

    public async Task Accept()
    {
        var tasks = new List<Task<(Result, string)>>();

        // Pages that were never initialized are skipped, so their AcceptChanges is never called.
        foreach (var page in Items)
            if (page.Initialized)
            {
                Task<(Result, string)> Work() => Task.Run(async () =>
                {
                    var result = await page.AcceptChanges();

                    page.HasError = result.IsError;

                    page.IsLoading = false;

                    return (result, page.DisplayName!);
                });

                tasks.Add(Work());

                page.IsLoading = true;
            }

        await Task.WhenAll(tasks);

        // Each failing page adds one line of the form "DisplayName: Message". For example, two
        // failures out of three pages give the heading plus two lines, and the return below keeps
        // the dialog open.
        if (tasks.Any(f => f.Result.Item1.IsError))
        {
            _messageManager.ShowError($"{LocalizedStrings.SettingsViewModel_Accept_Beim_Speichern_sind_folgende_Fehler_aufgetreten_}{Environment.NewLine}" + string.Join(Environment.NewLine,
                tasks.Where(f => f.Result.Item1.IsError).Select(x => x.Result.Item2 + ": " + x.Result.Item1.Message)),
                LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        await TryCloseAsync();
    }

    public void Cancel()
    {
        TryCloseAsync();
    }

    public void Search()
    {
        var pages = SearchPages().ToList();

        // Removing from the end keeps the remaining indexes valid while the list shrinks.
        for (var i = Items.Count - 1; i >= 0; i--)
            Items.Remove(Items[i]);

        Items.AddRange(pages);
    }

    private IEnumerable<SettingsPage> SearchPages()
    {
        // This is a case-insensitive substring match against any tag. An empty search text matches
        // every page that has at least one tag, because Contains with an empty string is true.
        return _originalPages.Where(f => f.Tags.Any(t => t.Contains(SearchText, StringComparison.InvariantCultureIgnoreCase)));
    }

    public async Task HandleAsync(HotReloadSettingsRequested message, CancellationToken cancellationToken)
    {
        try
        {
            // Unsubscribing first keeps this closing instance from handling further reload events.
            _eventAggregator.Unsubscribe(this);

            await TryCloseAsync();

            // A cancelled delay lands in the catch below, and the settings are then not reopened.
            await Task.Delay(50, cancellationToken);

            await MonitoringShellViewModel.OpenSettings(message.OpenOnPageType);
        }
        catch (OperationCanceledException)
        {
            // NOP
        }
        catch (Exception e)
        {
            DocuBoardLogging.DocuBoardBllLogger.Error(@"OpenSettings: " + e.Message, e);
        }
    }
}
