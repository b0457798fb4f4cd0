/*
 * Drives a batch update screen: a file picked through the desktop storage provider sets
 * ShowSelectFilePath, and the Start command hands the selected UpdateItem to the injected
 * UpdateManager. The manager reports back through its ActiveDownloads collection and its stopped,
 * error and completed events. Button availability is derived rather than stored: each
 * selection-based Enabled property combines the current selection with a blocker counter, and the
 * handlers that change those counters raise the matching property change so bound buttons read
 * them again. StartButtonEnabled instead follows ActiveDownloads and is refreshed from its
 * CollectionChanged event. Column layout comes from Settings.ColumnsConfig, sorted once at
 * construction.
 */
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Controls.Selection;
using Avalonia.Platform.Storage;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using BradeRia.Helpers;
using BradeRia.Helpers.Extensions;
using BradeRia.Helpers.Messages;
using BradeRia.Helpers.ScannerSettings;
using BradeRia.Models.BatchUpdateViewDto;
using BradeRia.Models.ControlDto;
using Microsoft.Extensions.DependencyInjection;
using MsBox.Avalonia.Enums;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BradeRia.ViewModels;
public partial class PBatchUpdateViewModel : NavigateViewModelBase
{
    private readonly GlobalVariable GlobalVariable;
    private readonly IMessenger Messenger;
    private readonly ScannerSetting ScannerSetting;
    private readonly XmlDataService XmlDataService;

    private string _showSelectFilePath;
    /// <summary>
    /// Each blocker counter holds how many selected or running items forbid that action; the action
    /// is offered only while its counter is zero and something is selected.
    /// </summary>
    private int _removeBlockerCount;
    private int _refreshBlockerCount;
    private int _chooseFormatBlockerCount;
    /// <summary>
    /// While true, SelectionChanged ignores events entirely, leaving the counters and button
    /// properties untouched.
    /// </summary>
    private bool _movingItems;

    public string ShowSelectFilePath
    {
        get => _showSelectFilePath;
        set => this.RaiseAndSetIfChanged(ref _showSelectFilePath, value);
    }
    private ObservableCollection<UpdateItem> UpdateItems { get; } = new();
    private ObservableCollection<ColumnConfig> ColumnOrdered { get; } = new();
    public Dictionary<string, ColumnConfig> GridConfig { get; set; }
    public SelectionModel<UpdateItem> Selection { get; }

    public UpdateManager UpdateManager { get; }
    public override string TitleText { get; set; }
    /// <summary>
    /// Resolved from the host's service provider on every read; assignments are discarded.
    /// </summary>
    public override NavigateViewModelBase NavigatePreviousView { get => App.Host.Services.GetRequiredService<PHomeViewModel>(); set { } }

    public PBatchUpdateViewModel(GlobalVariable globalVariable,
                                 IMessenger messenger,
                                 UpdateManager updateManager,
                                 ScannerSetting scanner,
                                 XmlDataService xmlDataService)
    {
        XmlDataService = xmlDataService;
        ScannerSetting = scanner;
        Messenger = messenger;
        GlobalVariable = globalVariable;
        TitleText = "< " + "ID_STRING_BATCHUPDATE".GetLanguage(GlobalVariable);
        GridConfig = Settings.ColumnsConfig;
        // Columns are sorted by their Order value, e.g. configs with Order 2, 0, 1 come out in the
        // order 0, 1, 2.
        var columnOrdered = from kvp in GridConfig
                                orderby kvp.Value.Order
                                select kvp.Value;
        ColumnOrdered = new ObservableCollection<ColumnConfig>(columnOrdered);
        UpdateManager = updateManager;
        // These subscriptions keep the Start and Remove buttons in step with the manager's
        // downloads.
        UpdateManager.ActiveDownloads.CollectionChanged += ActiveDownloads_CollectionChanged;
        UpdateManager.DownloadCompleted += DownloadManager_DownloadCompleted;
        UpdateManager.DownloadStopped += DownloadManager_DownloadStopped;
        UpdateManager.DownloadError += DownloadManager_DownloadError;
        // Single selection, so SelectedItems holds at most one item.
        Selection = new SelectionModel<UpdateItem> { SingleSelect = true };
        Selection.SelectionChanged += SelectionChanged;
    }

    public bool RemoveButtonEnabled => Selection.Count > 0 && _removeBlockerCount == 0;

    /// <summary>
    /// Only one batch runs at a time: Start is offered again only once ActiveDownloads is empty.
    /// </summary>
    public bool StartButtonEnabled => UpdateManager.ActiveDownloads.Count is 0;

    public bool RefreshButtonEnabled => Selection.Count > 0 && _refreshBlockerCount == 0;

    public bool ChooseFormatButtonEnabled => Selection.Count > 0 && _chooseFormatBlockerCount == 0;
    [RelayCommand]
    private async Task OpenSelectUpdateFile(CancellationToken token)
    {
        try
        {
            var file = await DoOpenFilePickerAsync();
            if (file is not null)
            {
                if (File.Exists(file.Path.LocalPath))
                    ShowSelectFilePath = file.Path.LocalPath;

                // Limit open file size to 100MB.
                if ((await file.GetBasicPropertiesAsync()).Size <= 1024 * 1024 * 100)
                {
                    ShowSelectFilePath = file.Path.LocalPath;
                    await using var readStream = await file.OpenReadAsync();
                    using var reader = new StreamReader(readStream);
                }
                else
                {
                    ShowSelectFilePath = null;
                    throw new Exception("File exceeded 1MB limit.");
                }
            }
        }
        catch (Exception ex)
        {
        }
    }

    private async Task<IStorageFile?> DoOpenFilePickerAsync()
    {
        // Only a classic desktop lifetime with a main window supplies a provider; otherwise this
        // throws before any dialog opens.
        IStorageProvider? provider =
            (Avalonia.Application.Current?.ApplicationLifetime
            as IClassicDesktopStyleApplicationLifetime)
            ?.MainWindow?.StorageProvider
            ?? throw new NullReferenceException("Missing StorageProvider instance.");

        var files = await provider.OpenFilePickerAsync(new()
        {
            Title = "Open Text File",
            AllowMultiple = false
        });

        // A cancelled dialog yields no files, so null is returned and the caller changes nothing.
        return files?.Count >= 1 ? files[0] : null;
    }

    [RelayCommand]
    private void StartButtonClicked()
    {
        // Checks run in order, a chosen file first and then a selected device; each failure shows
        // a localized message box and starts nothing.
        if (string.IsNullOrEmpty(ShowSelectFilePath))
        {
            Messenger.Send(new ShowMessageBoxMessage
            {
                Title = "ID_STRING_TIPS".GetLanguage(GlobalVariable),
                Message = "ID_DEVICE_DLG_ON_NOTSELECT".GetLanguage(GlobalVariable),
                ButtonDefinitions = ButtonEnum.Ok,
                Icon = Icon.None
            });
        }
        else if (Selection.SelectedItems.Count <= 0)
        {
            Messenger.Send(new ShowMessageBoxMessage
            {
                Title = "ID_STRING_TIPS".GetLanguage(GlobalVariable),
                Message = "ID_DEVICE_DLG_ON_NOTSELECTDEVICE".GetLanguage(GlobalVariable),
                ButtonDefinitions = ButtonEnum.Ok,
                Icon = Icon.None
            });
        }
        else
        {
            // Only the first selected item is started; a null entry ends the method before the
            // Remove property change is raised.
            foreach (var item in Selection.SelectedItems)
            {
                if (item is null)
                {
                    return;
                }
                // Raised here and lowered by the stopped and error handlers, so Remove stays
                // disabled while the item downloads.
                _removeBlockerCount += 1;
                item.SetStarted();
                // Adding to ActiveDownloads fires CollectionChanged, which turns
                // StartButtonEnabled off; the task from StartDownloadAsync is not awaited, so the
                // command returns at once.
                UpdateManager.ActiveDownloads.Add(item);
                UpdateManager.StartDownloadAsync(item, null);
                break;
            }
            this.RaisePropertyChanged(nameof(RemoveButtonEnabled));
        }
    }
    [RelayCommand]
    private void StopButtonClicked()
    {
        // Iterates a copy because the stop and error handlers remove items from ActiveDownloads.
        foreach (var item in UpdateManager.ActiveDownloads.ToArray())
        {
            // A refreshing item is cancelled through its own token source instead of through
            // UpdateManager.StopDownload.
            if (item.Refreshing)
            {
                item.RefreshCancellationTokenSource.Cancel();
            }
            else
                UpdateManager.StopDownload(item.UpGuid);
        }
    }
    private void SelectionChanged(object? sender, SelectionModelSelectionChangedEventArgs<UpdateItem> e)
    {
        if (_movingItems)
            return;

        // Counters move by each item's state at the moment of the change: an Enabled, Completed or
        // Refreshing item blocks Refresh and Choose Format, and a Downloading or Refreshing item
        // blocks Remove. Deselection reverses the same tests.
        foreach (var item in e.SelectedItems)
        {
            if (item!.Enabled || item.Completed || item.Refreshing)
            {
                _chooseFormatBlockerCount += 1;
                _refreshBlockerCount += 1;
            }

            if (item.Downloading || item.Refreshing)
            {
                _removeBlockerCount += 1;
            }
        }

        foreach (var item in e.DeselectedItems)
        {
            if (item!.Enabled || item.Completed || item.Refreshing)
            {
                _chooseFormatBlockerCount -= 1;
                _refreshBlockerCount -= 1;
            }

            if (item.Downloading || item.Refreshing)
            {
                _removeBlockerCount -= 1;
            }
        }
        // All three are raised because any selection change can alter Selection.Count as well as
        // the counters.
        this.RaisePropertyChanged(nameof(RemoveButtonEnabled));
        this.RaisePropertyChanged(nameof(RefreshButtonEnabled));
        this.RaisePropertyChanged(nameof(ChooseFormatButtonEnabled));
    }

    private void ActiveDownloads_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        this.RaisePropertyChanged(nameof(StartButtonEnabled));
    }

    private void DownloadManager_DownloadStopped(object? sender, DownloadStoppedEventArgs e)
    {
        // First throws if no UpdateItem carries the reported UpGuid.
        var item = UpdateItems.First(x => x.UpGuid == e.UpGuid);
        item.SetStopped("Stopped");
        // Balances the increment made when the download was started.
        _removeBlockerCount -= 1;
        this.RaisePropertyChanged(nameof(RemoveButtonEnabled));
        UpdateManager.ActiveDownloads.Remove(item);
    }

    private void DownloadManager_DownloadCompleted(object? sender, DownloadCompletedEventArgs e)
    {
    }

    private void DownloadManager_DownloadError(object? sender, DownloadErrorEventArgs e)
    {
        // Same release steps as the stopped handler, but the item records the reported error
        // instead of a stopped status.
        var item = UpdateItems.First(x => x.UpGuid == e.UpGuid);
        item.SetFailed(e.Error);
        _removeBlockerCount -= 1;
        this.RaisePropertyChanged(nameof(RemoveButtonEnabled));
        UpdateManager.ActiveDownloads.Remove(item);
    }
}
