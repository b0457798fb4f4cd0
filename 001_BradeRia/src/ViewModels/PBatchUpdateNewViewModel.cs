/*
 * Drives two firmware update flows for scanners and shows their progress as rows in UpdateItems.
 * In the first flow, StartButtonClicked passes the chosen file and the Callbacks table to
 * ScannerSetting.QzFirmwareUpdate. The SDK reports back through those callbacks, which forward to
 * static delegates; the constructor adds handlers to those delegates that post row updates to the
 * UI thread. In the second flow, StartButtonClickedJZ initialises the HN3508 SDK with an .ingenic
 * file, polls progress on a background task every 100 ms, turns negative codes into message boxes
 * and unloads the SDK at the end. Selection changes and UpdateManager download events keep blocker
 * counts that decide which buttons are enabled.
 */
using Avalonia.Platform.Storage;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using BradeRia.Helpers;
using BradeRia.Helpers.Extensions;
using BradeRia.Helpers.Messages;
using BradeRia.Helpers.ScannerSettings;
using BradeRia.Models;
using BradeRia.Models.BatchUpdateViewDto;
using BradeRia.Models.ControlDto;
using Microsoft.Extensions.DependencyInjection;
using MsBox.Avalonia;
using MsBox.Avalonia.Enums;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static BradeRia.Helpers.ScannerHelper;

namespace BradeRia.ViewModels
{
    public partial class PBatchUpdateNewViewModel : NavigateViewModelBase
    {
        #region Fields
        public GlobalVariable GlobalVariable;
        private readonly IMessenger Messenger;
        private readonly Helpers.ScannerSettings.ScannerSetting ScannerSetting;
        private readonly XmlDataService XmlDataService;
        /// <summary>
        /// The callback table below is a field initializer, which cannot reach instance members, so
        /// it forwards into these static delegates instead. The constructor adds its handlers with
        /// +=, so every instance constructed adds another set of handlers, and each callback runs
        /// all of them.
        /// </summary>
        private static Action<int, int> BurnProcess;
        private static Action<bool> LightOnOff;
        private static Action<int, int> FelIn;
        private static Action<int, int> BurnOver;
        private static Action<int, int> FesIn;
        private static Action<int, int> ShowErrCodeMsg;
        private static Action<int, int> UpdateTipInfo;
        private readonly LogHelper _logHelper;
        #endregion

        #region Properties

        /// <summary>
        /// Backing fields for the bindable texts: the two selected firmware paths and the two
        /// status captions, which switch between the ID_BATCH_INTO and ID_BATCH_CANTINTO language
        /// strings.
        /// </summary>
        private string _showSelectFilePath;
        private string _showSelectFilePathJZ;
        private string _IsIntoAble;
        private string _IsIntoAbleJZ;
        public string ShowSelectFilePath
        {
            get => _showSelectFilePath;
            set => this.RaiseAndSetIfChanged(ref _showSelectFilePath, value);
        }
        public string ShowSelectFilePathJZ
        {
            get => _showSelectFilePathJZ;
            set => this.RaiseAndSetIfChanged(ref _showSelectFilePathJZ, value);
        }
        public string IsIntoAble
        {
            get => _IsIntoAble;
            set => this.RaiseAndSetIfChanged(ref _IsIntoAble, value);
        }
        public string IsIntoAbleJZ
        {
            get => _IsIntoAbleJZ;
            set => this.RaiseAndSetIfChanged(ref _IsIntoAbleJZ, value);
        }
        #endregion

        /// <summary>
        /// Rows shown in the progress grid. In the callback flow the row at index j belongs to
        /// scanner j; the JZ flow replaces the contents with a single row.
        /// </summary>
        private ObservableCollection<UpdateItem> UpdateItems { get; } = new();
        public Dictionary<string, ColumnConfig> GridConfig { get; set; }
        private ObservableCollection<ColumnConfig> ColumnOrdered { get; } = new();
        public Avalonia.Controls.Selection.SelectionModel<UpdateItem> Selection { get; }
        public UpdateItem _currentItem;
        public UpdateItem CurrentItem
        {
            get => _currentItem;
            set => this.RaiseAndSetIfChanged(ref _currentItem, value);
        }
        public UpdateItem _currentItemJZ;
        public UpdateItem CurrentItemJZ
        {
            get => _currentItemJZ;
            set => this.RaiseAndSetIfChanged(ref _currentItemJZ, value);
        }
        public UpdateManager UpdateManager { get; }
        public override string TitleText { get; set; }

        /// <summary>
        /// Back navigation resolves PHomeViewModel from the host's service container on every read;
        /// assigning this property throws NotSupportedException.
        /// </summary>
        public override NavigateViewModelBase NavigatePreviousView
        {
            get => App.Host.Services.GetRequiredService<PHomeViewModel>();
            set => throw new NotSupportedException();
        }

        /// <summary>
        /// Passed by ref to QzFirmwareUpdate. Only the process, over, tip-info, FEL, FES and light
        /// callbacks forward to the static delegates; the other callbacks have empty bodies, so
        /// whatever the SDK reports through them is dropped.
        /// </summary>
        public MyCallbacks Callbacks = new MyCallbacks()
        {
            BurnProcessCallback = (i, j) => { BurnProcess?.Invoke(i, j); },
            BurnErrorCallback = (i, j) => {  },
            BurnOverCallback = (i, j) => { BurnOver?.Invoke(i, j); },
            UpdateTipInfoCallback = (i, j) => { UpdateTipInfo?.Invoke(i, j); },
            MessageBoxCallback = (i, j) => { },
            FelInCallback = (i, j) => { FelIn?.Invoke(i, j); },
            UpdateDeviceInfoCallback = (i, j) => { },
            CleanResultInfoCallback = (i, j) => { },
            EnableStartCallback = (b) => { },
            FesInCallback = (i, j) => { FesIn?.Invoke(i, j); },
            LightOnOffCallback = (b) => { LightOnOff?.Invoke(b); },
            ShowErrCodeMsgCallback = (b) => { },
            UpdateResultInfoCallback = (i, j) => { }
        };
        #region Constructors

        /// <summary>
        /// Every collaborator arrives by dependency injection. The constructor wires the
        /// UpdateManager events and the SDK callback handlers, so they are in place before any
        /// command of this instance can start an update.
        /// </summary>
        public PBatchUpdateNewViewModel(GlobalVariable globalVariable,IMessenger messenger, UpdateManager updateManager, ScannerSetting scanner, XmlDataService xmlDataService, LogHelper logHelper)
        {
            XmlDataService = xmlDataService;
            ScannerSetting = scanner;
            Messenger = messenger;
            _logHelper = logHelper;
            // Sets the log folder, name and extension that WriteDebug uses in the JZ polling loop.
            _logHelper.Init("Logs\\ScannerSettingWin", "固件更新日志", ".log");
            GlobalVariable = globalVariable;
            // The title puts "< " in front of the caption. The JZ caption starts in the
            // cannot-enter state and switches only while a JZ run is active.
            TitleText = "< " + StringEx.GetLanguage("ID_BATCH_CANTINTO", GlobalVariable);
            IsIntoAbleJZ = StringEx.GetLanguage("ID_BATCH_CANTINTO", GlobalVariable);
            GridConfig = Settings.ColumnsConfig;
            // Columns are sorted by their Order value, so entries with orders 2, 0 and 1 end up in
            // ColumnOrdered as 0, 1, 2.
            var orderList = GridConfig.OrderBy(x => x.Value.Order).Select(x => x.Value);
            ColumnOrdered = new ObservableCollection<ColumnConfig>(orderList);
            UpdateManager = updateManager;
            // ActiveDownloads changes refresh StartButtonEnabled. Each of the three outcome events
            // settles one UpdateItem, found by its UpGuid.
            UpdateManager.ActiveDownloads.CollectionChanged += ActiveDownloads_CollectionChanged;
            UpdateManager.DownloadCompleted += DownloadManager_DownloadCompleted;
            UpdateManager.DownloadStopped += DownloadManager_DownloadStopped;
            UpdateManager.DownloadError += DownloadManager_DownloadError;
            // A true argument shows the ID_BATCH_INTO caption and false shows the
            // ID_BATCH_CANTINTO one.
            LightOnOff += b => Dispatcher.UIThread.Post(() => {
                if (b)
                {
                    IsIntoAble = StringEx.GetLanguage("ID_BATCH_INTO", GlobalVariable);
                }
                else
                {
                    IsIntoAble = StringEx.GetLanguage("ID_BATCH_CANTINTO", GlobalVariable);
                }
            });
            // The SDK calls these handlers on its own thread, so each posts its work to the UI thread.
            // This handler and the FesIn, UpdateTipInfo and BurnOver handlers below write to the
            // row of scanner j, which only FelIn creates. FelIn must fire first for each scanner.
            BurnProcess += (i, j) => Dispatcher.UIThread.Post(() =>
            {
                // The first argument becomes the row's BytesLoaded directly; for example, a
                // callback of (40, 1) sets the second row to 40.
                UpdateItems[j].BytesLoaded = i;
            });
            // When scanner 0 enters FEL, the grid is reset; each scanner then gets a fresh row at
            // 0 bytes at index j, the target of its later callbacks.
            FelIn += (i,j) => Dispatcher.UIThread.Post(() =>
            {
                if (j == 0) UpdateItems.Clear();
                // CurrentItem always points at the newest row, and that row starts with the FEL
                // status caption.
                CurrentItem = new UpdateItem() { BytesLoaded = 0, Status = StringEx.GetLanguage("ID_BurnStatus_FEL", GlobalVariable) };
                UpdateItems.Add(CurrentItem);
            });
            BurnOver +=  (i, j) => Dispatcher.UIThread.Post(() =>
            {
                // Finishing marks the row complete and clears ShowSelectFilePath, so the next
                // start asks for a file again. It then stops the SDK's update thread through
                // ScannerSetting.
                UpdateItems[j].Completed = true;
                ShowSelectFilePath = null;
                UpdateItems[j].Status = StringEx.GetLanguage("ID_BurnStatus_COMPLETE", GlobalVariable);
                // UpResult is raised by hand so that bindings re-read it after Completed and
                // Status have changed.
                UpdateItems[j].RaisePropertyChanged(nameof(UpdateItem.UpResult));
                ScannerSetting.QzFirmwareUpdateStopThread();
            });
            FesIn += (i, j) => Dispatcher.UIThread.Post(() =>
            {
                // The first argument is stored as the row's serial text; for example, (123456, 0)
                // sets row 0 to "123456".
                UpdateItems[j].ProductSN = i.ToString();
                UpdateItems[j].Status = StringEx.GetLanguage("ID_BurnStatus_FES", GlobalVariable);
            });
            UpdateTipInfo += (i, j) => Dispatcher.UIThread.Post(() =>
            {
                // The tip callback only switches the row's status caption to the MBR string.
                UpdateItems[j].Status = StringEx.GetLanguage("ID_BurnStatus_MBR", GlobalVariable);
            });
            // With single selection, each SelectionChanged event carries at most one selected row
            // and one deselected row.
            Selection = new Avalonia.Controls.Selection.SelectionModel<UpdateItem>
            {
                SingleSelect = true
            };
            Selection.SelectionChanged += SelectionChanged;
        }
        /// <summary>
        /// Each of these flags needs a selected row and a blocker count of zero. SelectionChanged
        /// and the download handlers keep those counts.
        /// </summary>
        public bool RemoveButtonEnabled => Selection.Count > 0 && _removeBlockerCount == 0;
        /// <summary>
        /// Both start flags are true only while UpdateManager has no active downloads;
        /// ActiveDownloads_CollectionChanged raises only the first of them.
        /// </summary>
        public bool StartButtonEnabled => UpdateManager.ActiveDownloads.Count is 0;
        public bool StartButtonEnabledJZ => UpdateManager.ActiveDownloads.Count is 0;
        public bool RefreshButtonEnabled => Selection.Count > 0 && _refreshBlockerCount == 0;
        public bool ChooseFormatButtonEnabled => Selection.Count > 0 && _chooseFormatBlockerCount == 0;
        #endregion
        #region Action Methods
        /// <summary>
        /// Lets the user pick the firmware file for the callback flow. Files up to 1024*1024*100 =
        /// 104,857,600 bytes are accepted. A file one byte larger, or one that reports no size,
        /// clears the path.
        /// </summary>
        [RelayCommand]
        private async Task OpenSelectUpdateFile(CancellationToken token)
        {
            try
            {
                var file = await DoOpenFilePickerAsync();
                if (file is { })
                {
                    // The path is shown as soon as the file exists, and cleared again when the size
                    // check fails.
                    if (File.Exists(file.Path.LocalPath))
                    {
                        ShowSelectFilePath = file.Path.LocalPath;
                    }
                    var properties = await file.GetBasicPropertiesAsync();
                    ulong? d = properties.Size;
                    ulong valueToCompare = 1024 * 1024 * 100;
                    // The d.HasValue test is needed because GetValueOrDefault alone would turn a
                    // missing size into 0, which would pass the limit.
                    if (d.GetValueOrDefault() <= valueToCompare && d.HasValue)
                    {
                        ShowSelectFilePath = file.Path.LocalPath;

                        await using var readStream = await file.OpenReadAsync();
                        using var reader = new StreamReader(readStream);
                    }
                    else
                    {
                        ShowSelectFilePath = null;
                        // The exception lands in the empty catch below, so the cleared path is the
                        // only visible result; errors from the picker end the same way.
                        throw new Exception("File exceeded 1MB limit.");
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Uses the same selection and size rule as OpenSelectUpdateFile, but sets the path that
        /// the JZ flow reads. The .ingenic extension is checked only when the JZ run starts.
        /// </summary>
        [RelayCommand]
        private async Task OpenSelectUpdateFileJZ(CancellationToken token)
        {
            try
            {
                var file = await DoOpenFilePickerAsync();
                if (file is { })
                {
                    if (File.Exists(file.Path.LocalPath))
                    {
                        ShowSelectFilePathJZ = file.Path.LocalPath;
                    }
                    var properties = await file.GetBasicPropertiesAsync();
                    ulong? d = properties.Size;
                    ulong valueToCompare = 1024 * 1024 * 100;
                    if (d.GetValueOrDefault() <= valueToCompare && d.HasValue)
                    {
                        ShowSelectFilePathJZ = file.Path.LocalPath;

                        await using var readStream = await file.OpenReadAsync();
                        using var reader = new StreamReader(readStream);
                    }
                    else
                    {
                        ShowSelectFilePathJZ = null;
                        throw new Exception("File exceeded 1MB limit.");
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns the first picked file, or null when the user cancels. Without a classic desktop
        /// lifetime and a main window there is no provider, and the NullReferenceException thrown
        /// here is caught by the calling command.
        /// </summary>
        private async Task<IStorageFile?> DoOpenFilePickerAsync()
        {
            // For learning purposes, we opted to directly get the reference
            // for StorageProvider APIs here inside the ViewModel.

            // For your real-world apps, you should follow the MVVM principles
            // by making service classes and locating them with DI/IoC.

            // See more about StorageProvider: https://docs.avaloniaui.net/docs/concepts/services/storage-provider/

            IStorageProvider? provider = Avalonia.Application.Current?.ApplicationLifetime
                is Avalonia.Controls.ApplicationLifetimes.IClassicDesktopStyleApplicationLifetime desktop
                ? desktop.MainWindow?.StorageProvider
                : null;

            if (provider is null)
                throw new NullReferenceException("Missing StorageProvider instance.");

            var files = await provider.OpenFilePickerAsync(new FilePickerOpenOptions()
            {
                Title = "Open Text File",
                AllowMultiple = false
            });

            // files?.Count >= 1 is false both for a null list and for an empty one, so either case
            // returns null.
            return files?.Count >= 1 ? files[0] : null;

        }
        /// <summary>
        /// Starts the callback-driven update. With no file chosen it only shows the not-selected
        /// tip. Otherwise progress arrives later through Callbacks and the handlers set up in the
        /// constructor.
        /// </summary>
        [RelayCommand]
        private void StartButtonClicked()
        {
            if (string.IsNullOrEmpty(ShowSelectFilePath))
            {
                Messenger.Send(new ShowMessageBoxMessage
                {
                    Title = StringEx.GetLanguage("ID_STRING_TIPS", GlobalVariable),
                    Message = StringEx.GetLanguage("ID_DEVICE_DLG_ON_NOTSELECT", GlobalVariable),
                    ButtonDefinitions = ButtonEnum.Ok,
                    Icon = Icon.None,
                });
            }
            else
            {
                // Callbacks goes by ref; it is the same instance whose lambdas forward to the
                // static delegates.
                ScannerSetting.QzFirmwareUpdate(ref Callbacks, ShowSelectFilePath, true, false, false, false, false);
                this.RaisePropertyChanged(nameof(RemoveButtonEnabled));
            }

        }

        /// <summary>
        /// Runs the JZ update from start to finish in one call: init, update, poll, report and
        /// unload. As an async void command it catches its own exceptions and writes them to the
        /// console.
        /// </summary>
        [RelayCommand]
        private async void StartButtonClickedJZ()
        {
            try
            {
                // Needs a chosen path ending in .ingenic. Otherwise the method falls through to
                // the not-selected tip at the end.
                if (!string.IsNullOrEmpty(ShowSelectFilePathJZ)  && IsIngenicFile(ShowSelectFilePathJZ))
                {
                    int? result = ScannerSetting.HN3508_SDKInit(ShowSelectFilePathJZ);

                    // The handle starts at zero and is passed by ref, so HN3508_SDKUpdateFirmware
                    // can write to it. The same value is then polled and finally unloaded.
                    nint scanner = nint.Zero;
                    result = ScannerSetting?.HN3508_SDKUpdateFirmware(ref scanner);

                    int? bytesLoaded = 0;


                    // The grid is emptied and given one fresh row at 0. The loop and the final
                    // status both update that row through CurrentItemJZ.
                    UpdateItems.Clear();
                    CurrentItemJZ = new UpdateItem() { BytesLoaded = 0 };
                    UpdateItems.Add(CurrentItemJZ);
                    IsIntoAbleJZ = StringEx.GetLanguage("ID_BATCH_INTO", GlobalVariable);
                    // A failed init or update is reported like a failed poll, and nothing is polled.
                    int? processStatus = result;

                    // The loop runs on the thread pool so the UI thread stays free. It continues
                    // while progress is below 100 and the start result is not negative. A null
                    // result or a null poll also ends it, because comparisons with null are false.
                    await Task.Run(async () =>
                    {
                        Stopwatch stopwatch = Stopwatch.StartNew();

                        while (bytesLoaded < 100 && result >= 0)
                        {
                            try
                            {
                                // Each poll value serves as both the progress percentage and the
                                // status code. For example, polls of 0, 35, 80 and 100 end the
                                // loop after the fourth, while a poll of -105 ends it at once.
                                bytesLoaded = ScannerSetting?.HN3508_GetProcess(scanner);
                                processStatus = bytesLoaded;
                                _logHelper.WriteDebug("固件更新日志", $"进度：{bytesLoaded}%");
                                //处理状态
                                if (processStatus == -100)
                                {
                                    // Only the codes -100 to -106 break out of the loop. Any other
                                    // negative value keeps the loop polling while the row shows 0.
                                    break;
                                }
                                else if (processStatus == -101)
                                {
                                    break;
                                }
                                else if (processStatus == -102)
                                {
                                    break;
                                }
                                else if (processStatus == -103)
                                {
                                    break;
                                }
                                else if (processStatus == -104)
                                {
                                    break;
                                }
                                else if (processStatus == -105)
                                {
                                    break;
                                }
                                else if (processStatus == -106)
                                {
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed poll is written to the console, and the loop carries on
                                // with the previous value.
                                Console.WriteLine(ex.Message);
                            }

                            // A negative or null progress value is shown as 0.
                            CurrentItemJZ.BytesLoaded = bytesLoaded > 0 ? bytesLoaded.Value : 0;
                            // The loop polls again after 100 ms.
                            await Task.Delay(100);
                        }
                    });

                    // Each known code picks its own language string for the tip box. Any other
                    // final value shows no box.
                    if (processStatus == -100)
                    {
                        await Messenger.Send(new ShowMessageBoxMessage
                        {
                            Title = StringEx.GetLanguage("ID_STRING_TIPS", GlobalVariable),
                            Message = StringEx.GetLanguage("ID_FILE_PATH_EXISTS", GlobalVariable),
                            ButtonDefinitions = ButtonEnum.Ok,
                            Icon = Icon.None,
                        });
                    }
                    else if (processStatus == -101)
                    {
                        await Messenger.Send(new ShowMessageBoxMessage
                        {
                            Title = StringEx.GetLanguage("ID_STRING_TIPS", GlobalVariable),
                            Message = StringEx.GetLanguage("ID_PARAMETER_ERROR", GlobalVariable),
                            ButtonDefinitions = ButtonEnum.Ok,
                            Icon = Icon.None,
                        });
                    }
                    else if (processStatus == -102)
                    {
                        await Messenger.Send(new ShowMessageBoxMessage
                        {
                            Title = StringEx.GetLanguage("ID_STRING_TIPS", GlobalVariable),
                            Message = StringEx.GetLanguage("ID_EXTRACT_FIRMWARE_INFO_ERROR", GlobalVariable),
                            ButtonDefinitions = ButtonEnum.Ok,
                            Icon = Icon.None,
                        });
                    }
                    else if (processStatus == -103)
                    {
                        await Messenger.Send(new ShowMessageBoxMessage
                        {
                            Title = StringEx.GetLanguage("ID_STRING_TIPS", GlobalVariable),
                            Message = StringEx.GetLanguage("ID_CREATE_CORE_PROCESS_ERROR", GlobalVariable),
                            ButtonDefinitions = ButtonEnum.Ok,
                            Icon = Icon.None,
                        });
                    }
                    else if (processStatus == -104)
                    {
                        await Messenger.Send(new ShowMessageBoxMessage
                        {
                            Title = StringEx.GetLanguage("ID_STRING_TIPS", GlobalVariable),
                            Message = StringEx.GetLanguage("ID_HANDLE_NULL", GlobalVariable),
                            ButtonDefinitions = ButtonEnum.Ok,
                            Icon = Icon.None,
                        });
                    }
                    else if (processStatus == -105)
                    {
                        await Messenger.Send(new ShowMessageBoxMessage
                        {
                            Title = StringEx.GetLanguage("ID_STRING_TIPS", GlobalVariable),
                            Message = StringEx.GetLanguage("ID_DEVICE_DISCONNECTED", GlobalVariable),
                            ButtonDefinitions = ButtonEnum.Ok,
                            Icon = Icon.None,
                        });
                    }
                    else if (processStatus == -106)
                    {
                        await Messenger.Send(new ShowMessageBoxMessage
                        {
                            Title = StringEx.GetLanguage("ID_STRING_TIPS", GlobalVariable),
                            Message = StringEx.GetLanguage("ID_THREAD_CREATION_ERROR", GlobalVariable),
                            ButtonDefinitions = ButtonEnum.Ok,
                            Icon = Icon.None,
                        });
                    }

                    // Only a value of exactly 100 marks the run complete. A break on an error
                    // code, a null, or a value above 100 all end as failed.
                    if (bytesLoaded == 100)
                    {
                        CurrentItemJZ.Completed = true;
                        CurrentItemJZ.Status = StringEx.GetLanguage("ID_BurnStatus_COMPLETE", GlobalVariable);
                    }
                    else
                    {
                        CurrentItemJZ.Completed = false;
                        CurrentItemJZ.Status = StringEx.GetLanguage("ID_BurnStatus_FAIL", GlobalVariable);
                    }


                    
                    // UpResult is raised by hand here too, as in the BurnOver handler.
                    CurrentItemJZ.RaisePropertyChanged(nameof(UpdateItem.UpResult));
                    // The handle from the update call is unloaded after the outcome is set. The
                    // caption and path are then reset, so the next run needs a new file.
                    result = ScannerSetting?.HN3508_SDKUnload(scanner);
                    IsIntoAbleJZ = StringEx.GetLanguage("ID_BATCH_CANTINTO", GlobalVariable);
                    ShowSelectFilePathJZ = null;
                    this.RaisePropertyChanged(nameof(RemoveButtonEnabled));
                }
                else
                {
                    // Reached when no path is set or the path's extension is not .ingenic; both
                    // cases show the same tip.
                    await Messenger.Send(new ShowMessageBoxMessage
                    {
                        Title = StringEx.GetLanguage("ID_STRING_TIPS", GlobalVariable),
                        Message = StringEx.GetLanguage("ID_DEVICE_DLG_ON_NOTSELECT", GlobalVariable),
                        ButtonDefinitions = ButtonEnum.Ok,
                        Icon = Icon.None,
                    });
                }
            }
            catch (Exception ex) 
            {
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// The extension check ignores case: "fw.INGENIC" passes, while "fw.ingenic.bak" has the
        /// extension ".bak" and fails.
        /// </summary>
        private bool IsIngenicFile(string filePath)
        {
            // 检查文件路径是否为null或空字符串
            if (string.IsNullOrEmpty(filePath))
            {
                return false;
            }

            // 获取文件扩展名
            string extension = Path.GetExtension(filePath);

            // 检查扩展名是否为 ".ingenic"
            return extension.Equals(".ingenic", StringComparison.OrdinalIgnoreCase);
        }
        #endregion
        #region Download list
        /// <summary>
        /// Each count holds the number of selected rows that forbid an action, and a button is
        /// enabled only when its count is zero. While _movingItems is true, selection changes leave
        /// the counts alone.
        /// </summary>
        private int _removeBlockerCount;
        private int _refreshBlockerCount;
        private int _chooseFormatBlockerCount;
        private bool _movingItems;

        /// <summary>
        /// Adds to the counts for newly selected rows and subtracts for deselected rows, using the
        /// same tests. The counts stay balanced only if a row's flags do not change between its
        /// selection and its deselection.
        /// </summary>
        private void SelectionChanged(object? sender, Avalonia.Controls.Selection.SelectionModelSelectionChangedEventArgs<UpdateItem> e)
        {
            if (_movingItems) return;
            foreach (UpdateItem updateItem in e.SelectedItems)
            {
                // The test amounts to Enabled or Completed or Refreshing; such a row blocks both
                // choose-format and refresh.
                if (!(!updateItem.Enabled && !updateItem.Completed) || updateItem.Refreshing)
                {
                    _chooseFormatBlockerCount++;
                    _refreshBlockerCount++;
                }
                // A row that is downloading or refreshing blocks removal.
                if (updateItem.Downloading || updateItem.Refreshing)
                {
                    _removeBlockerCount++;
                }
            }

            foreach (UpdateItem updateItem in e.DeselectedItems)
            {
                if (!(!updateItem.Enabled && !updateItem.Completed) || updateItem.Refreshing)
                {
                    _chooseFormatBlockerCount--;
                    _refreshBlockerCount--;
                }
                if (updateItem.Downloading || updateItem.Refreshing)
                {
                    _removeBlockerCount--;
                }
            }

            // All three flags are raised because any of the counts may have moved.
            this.RaisePropertyChanged(nameof(RemoveButtonEnabled));
            this.RaisePropertyChanged(nameof(RefreshButtonEnabled));
            this.RaisePropertyChanged(nameof(ChooseFormatButtonEnabled));
        }
        private void ActiveDownloads_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // if activeDownloads is empty, enable the start button, otherwise disable it
            this.RaisePropertyChanged(nameof(StartButtonEnabled));
        }
        /// <summary>
        /// Each download handler finds the row by UpGuid with First, which throws if no row
        /// matches. It then lowers the remove blocker and removes the row from ActiveDownloads, and
        /// that removal in turn refreshes StartButtonEnabled.
        /// </summary>
        private void DownloadManager_DownloadStopped(object? sender, DownloadStoppedEventArgs e)
        {
            var item = UpdateItems.First(x => x.UpGuid == e.UpGuid);
            item.SetStopped("Stopped");
            _removeBlockerCount--;
            this.RaisePropertyChanged(nameof(RemoveButtonEnabled));
            UpdateManager.ActiveDownloads.Remove(item);
        }
        /// <summary>
        /// Settles the row the same way as a stop, and also stops the SDK's update thread.
        /// </summary>
        private void DownloadManager_DownloadCompleted(object? sender, DownloadCompletedEventArgs e)
        {
            var item = UpdateItems.First(x => x.UpGuid == e.UpGuid);
            item.SetCompleted();
            _removeBlockerCount--;
            this.RaisePropertyChanged(nameof(RemoveButtonEnabled));
            UpdateManager.ActiveDownloads.Remove(item);
            ScannerSetting.QzFirmwareUpdateStopThread();
        }
        /// <summary>
        /// Settles the row the same way as a stop, and records the error on the row.
        /// </summary>
        private void DownloadManager_DownloadError(object? sender, DownloadErrorEventArgs e)
        {
            var item = UpdateItems.First(x => x.UpGuid == e.UpGuid);
            item.SetFailed(e.Error);
            _removeBlockerCount--;
            this.RaisePropertyChanged(nameof(RemoveButtonEnabled));
            UpdateManager.ActiveDownloads.Remove(item);
        }

        /// <summary>
        /// Shows the firmware upgrade steps text in a tip box.
        /// </summary>
        [RelayCommand]

        public async Task QZHelpe()
        {
           
            await Messenger.Send(new ShowMessageBoxMessage
            {
                Title = StringEx.GetLanguage("ID_STRING_TIPS", GlobalVariable),
                Message = StringEx.GetLanguage("ID_STRING_FIRMWARE_UPGRADE_STEPS", GlobalVariable),
                ButtonDefinitions = ButtonEnum.Ok,
                Icon = Icon.None,
            });
        }

        /// <summary>
        /// Shows the same steps text as QZHelpe.
        /// </summary>
        [RelayCommand]

        public async Task JZHelpe()
        {

            await Messenger.Send(new ShowMessageBoxMessage
            {
                Title = StringEx.GetLanguage("ID_STRING_TIPS", GlobalVariable),
                Message = StringEx.GetLanguage("ID_STRING_FIRMWARE_UPGRADE_STEPS", GlobalVariable),
                ButtonDefinitions = ButtonEnum.Ok,
                Icon = Icon.None,
            });
        }
        #endregion


    }

}
