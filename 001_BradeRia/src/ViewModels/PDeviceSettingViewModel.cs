/*
 * Drives the device configuration screen, where three menu levels loaded from packaged XML decide
 * which settings page is shown. That page reports each edited setting back, so the view model
 * keeps a list of pending commands. The list is kept to values that differ from a baseline command
 * setting. When offline, the baseline is loaded from the device's factory default file. Pending
 * commands can be undone, saved to an XML file, replaced from a file or from defaults, or sent one
 * by one over a virtual serial port to an attached scanner. Menu selections are chained through
 * throttled reactive subscriptions on the UI thread, so each level fills the next after a 100 ms
 * pause.
 */
using Avalonia.Platform.Storage;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Controls.Primitives;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DynamicData;
using BradeRia.Helpers;
using BradeRia.Helpers.Extensions;
using BradeRia.Helpers.Messages;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using Microsoft.Extensions.DependencyInjection;
using BradeRia.ViewModels.Pages;
using ScannerSetting = BradeRia.Helpers.ScannerSettings.ScannerSetting;

namespace BradeRia.ViewModels
{
    public partial class PDeviceSettingViewModel : NavigateViewModelBase
    {
        /// <summary>
        /// Set once in the constructor to the localized device-config text with a "&lt; " prefix.
        /// </summary>
        public override string TitleText { get; set; }

        public override NavigateViewModelBase NavigatePreviousView { get; set; } = null;

        /// <summary>
        /// The second and third levels are cleared and refilled from the selected parent's
        /// children, so their contents follow the selection above them.
        /// </summary>
        public ObservableCollection<DeviceSettingMenu> FirstLevelMenus { get; } = new();
        
        public ObservableCollection<DeviceSettingMenu> SecondLevelMenus { get; } = new();
        
        public ObservableCollection<DeviceSettingMenu> ThirdLevelMenus { get; } = new();

        /// <summary>
        /// These three combo lists are filled in LoadXml with localized text.
        /// </summary>
        public ObservableCollection<QuickConfig> QuickConfigs { get; } = new();

        public ObservableCollection<MediaFormat> MediaFormats { get; } = new();

        public ObservableCollection<BarCodeType> BarCodeTypes { get; } = new();

        /// <summary>
        /// Pending command items, newest first. Settings pages receive this same collection through
        /// InitSetting, and Undo, SaveFile, OpenFile, InitDefault and SaveToDevice read or change
        /// it.
        /// </summary>
        public ObservableCollection<CommandItem> Commands { get; set; } = new();

        private PageViewModelBase? _CurrentPage;

        private DeviceDetails? _device;

        /// <summary>
        /// Online scanner list fetched by SaveToDevice and used within that method.
        /// </summary>
        private List<DeviceDetails>? deviceDetails;

        private readonly IMessenger Messenger;

        /// <summary>
        /// Supplies the language table used to localize menus, combo entries and descriptions.
        /// </summary>
        public GlobalVariable GlobalVariable;

        private readonly XmlDataService XmlDataService;

        /// <summary>
        /// Scanner connection opened before and closed after each SaveToDevice send.
        /// </summary>
        public ScannerSetting ScannerSetting;

        private readonly ScannerHelper _scannerHelper;

        private DeviceSettingMenu? _firstLevelMenu;
        public DeviceSettingMenu? FirstLevelMenu
        {
            get => _firstLevelMenu;
            set => this.RaiseAndSetIfChanged(ref _firstLevelMenu, value);
        }

        private DeviceSettingMenu? _secondLevelMenu;
        public DeviceSettingMenu? SecondLevelMenu
        {
            get => _secondLevelMenu;
            set => this.RaiseAndSetIfChanged(ref _secondLevelMenu, value);
        }

        private DeviceSettingMenu? _thirdLevelMenu;
        public DeviceSettingMenu? ThirdLevelMenu
        {
            get => _thirdLevelMenu;
            set => this.RaiseAndSetIfChanged(ref _thirdLevelMenu, value);
        }

        private QuickConfig? _quickConfig;
        public QuickConfig? QuickConfig
        {
            get => _quickConfig;
            set => this.RaiseAndSetIfChanged(ref _quickConfig, value);
        }

        private MediaFormat? _mediaFormat;
        public MediaFormat? MediaFormat
        {
            get => _mediaFormat;
            set => this.RaiseAndSetIfChanged(ref _mediaFormat, value);
        }

        private BarCodeType? _barCodeType;
        public BarCodeType? BarCodeType
        {
            get => _barCodeType;
            set => this.RaiseAndSetIfChanged(ref _barCodeType, value);
        }

        /// <summary>
        /// DoShowPage sets this to Disabled for the Settings Code page and back to Auto for any
        /// other page it loads.
        /// </summary>
        private ScrollBarVisibility _IsDisabled = ScrollBarVisibility.Auto;
        public ScrollBarVisibility IsDisabled
        {
            get => _IsDisabled;
            set => this.RaiseAndSetIfChanged(ref _IsDisabled, value);
        }
        
        public PageViewModelBase? CurrentPage
        {
            get => _CurrentPage;
            
            private set => this.RaiseAndSetIfChanged(ref _CurrentPage, value);
        }

        /// <summary>
        /// Baseline values that the pending list is compared against. Offline it is read in
        /// LoadXml. SaveToDevice writes successfully sent values into it, and SaveFile copies it as
        /// the template for the saved file.
        /// </summary>
        public CommandSetting? _CurrentCommandSetting;
        public CommandSetting? CurrentCommandSetting
        {
            get => _CurrentCommandSetting;

            set => this.RaiseAndSetIfChanged(ref _CurrentCommandSetting, value);
        }

        public DeviceDetails? Device
        {
            get => _device;

            set => this.RaiseAndSetIfChanged(ref _device, value);
        }

        /// <summary>
        /// Chooses which menu set LoadXml builds. Offline hides the imaging entry and the command
        /// submenu, and it also loads the baseline from the device's factory default file.
        /// </summary>
        private bool _IsOnlineDevice;
        public bool IsOnlineDevice
        {
            get => _IsOnlineDevice;
            set => this.RaiseAndSetIfChanged(ref _IsOnlineDevice, value);
        }

        #region Ctor

        public PDeviceSettingViewModel(GlobalVariable globalVariable, ScannerHelper scannerHelper, XmlDataService xmlDataService, ScannerSetting scanner, IMessenger messenger)
        {
            _scannerHelper = scannerHelper;
            ScannerSetting = scanner;
            XmlDataService = xmlDataService;
            GlobalVariable = globalVariable;
            Messenger = messenger;
            
            this.TitleText = "< " + "ID_STRING_DEVICE_CFG".GetLanguage(globalVariable);
            this.CurrentPage = default;

            // A first-level pick fills the second level and selects its first entry, which fires
            // the next subscription, and so on down to DoShowPage. Throttle keeps only the last
            // value within 100 ms, so rapid clicks give one refresh. ObserveOn returns to the UI
            // thread because Throttle emits on a timer thread.
            this.WhenAnyValue(x => x.FirstLevelMenu)
                .Throttle(TimeSpan.FromMilliseconds(100))
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(DoShowSecondLevelMenu);
            
            this.WhenAnyValue(x => x.SecondLevelMenu)
                .Throttle(TimeSpan.FromMilliseconds(100))
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(DoShowThirdLevelMenu);
            
            this.WhenAnyValue(x => x.ThirdLevelMenu)
                .Throttle(TimeSpan.FromMilliseconds(100))
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(DoShowPage);

            // Offline only: a new device reloads the open page's settings for that device. Online
            // sessions ignore device changes here.
            this.WhenAnyValue(x => x.Device)
                .Throttle(TimeSpan.FromMilliseconds(100))
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(device =>
                {
                    if (IsOnlineDevice || device == null) return;
                    DoFirstShowPage(device);
                });

            // WhenAnyValue emits the current value on subscription, so this also performs the
            // first load. About 100 ms after construction the menus and combo lists are built and
            // the first top-level menu is selected, which starts the cascade.
            this.WhenAnyValue(x => x.IsOnlineDevice)
                .Throttle(TimeSpan.FromMilliseconds(100))
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(x =>
                {
                    LoadXml(x);
                    InitMenu();
                });
        }

        private void LoadXml(bool isOnlineDevice)
        {
            // The menu tree comes from an XML file packaged as an Avalonia resource. When
            // Deserialize returns null, the current menus are kept.
            var menuConfig = XmlDataService.Deserialize<DeviceSettingMenus>(new Uri("avares://DALNERIX Scan Product Software/Assets/Datas/maincfg.xml"));
            
            if (menuConfig != null)
            {
                FirstLevelMenus.Clear();
                // Each top-level item gets its display name from the language table by LangId, or
                // an empty name when there is no entry. Select writes into the deserialized
                // objects themselves.
                FirstLevelMenus.AddRange(menuConfig.MenuItems.Select(s =>
                {
                    s.Name = GlobalVariable.LanguagePropertys?.FirstOrDefault(f => f.Name == s.LangId)?.Text ?? string.Empty;
                    return s;
                }).Where(t => isOnlineDevice || t.LangId != "ID_CFG_IMAGING").ToList());
            }

            var comboBoxConfigs = XmlDataService.Deserialize<ComboBoxConfigs>(new Uri("avares://DALNERIX Scan Product Software/Assets/Datas/ComboBoxConfigs.xml"));
            
            if (comboBoxConfigs != null)
            {
                // The three lists are cleared and refilled together, so toggling IsOnlineDevice
                // does not duplicate entries. Text holds a language key at load time and is
                // replaced by its translation, or keeps the key when no translation exists.
                QuickConfigs.Clear();
                MediaFormats.Clear();
                BarCodeTypes.Clear();
                if (comboBoxConfigs.QuickConfigRoot != null && comboBoxConfigs.QuickConfigRoot?.QuickConfigs != null)
                    QuickConfigs.AddRange(comboBoxConfigs.QuickConfigRoot.QuickConfigs!.Select(s =>
                    {
                        s.Text = GlobalVariable.LanguagePropertys?.FirstOrDefault(f => f.Name == s.Text)?.Text ?? s.Text;
                        return s;
                    }).ToList());
                
                if (comboBoxConfigs.MediaFormatRoot != null && comboBoxConfigs.MediaFormatRoot?.MediaFormats != null)
                    MediaFormats.AddRange(comboBoxConfigs.MediaFormatRoot.MediaFormats!.Select(s =>
                    {
                        s.Text = GlobalVariable.LanguagePropertys?.FirstOrDefault(f => f.Name == s.Text)?.Text ?? s.Text;
                        return s;
                    }).ToList());
                
                if (comboBoxConfigs.BarCodeTypeRoot != null && comboBoxConfigs.BarCodeTypeRoot?.BarCodeTypes != null)
                    BarCodeTypes.AddRange(comboBoxConfigs.BarCodeTypeRoot.BarCodeTypes!.Select(s =>
                    {
                        s.Text = GlobalVariable.LanguagePropertys?.FirstOrDefault(f => f.Name == s.Text)?.Text ?? s.Text;
                        return s;
                    }).ToList());
            }

            // Online sessions keep whatever baseline is already set; offline the device's factory
            // default file becomes the baseline.
            if (!isOnlineDevice)
                CurrentCommandSetting =
                    XmlDataService.Deserialize<CommandSetting>(new Uri(
                        $"avares://DALNERIX Scan Product Software/Assets/Datas/Devices/{Device?.FactoryDefault}"));
        }

        private void InitMenu()
        {
            // Selecting the first item starts the throttled menu cascade. With no menus it sets
            // null, and the cascade handler returns at once.
            FirstLevelMenu = FirstLevelMenus.FirstOrDefault();
        }

        #endregion

        /// <summary>
        /// Rebuilds the second and third levels for the chosen top-level item. A menu with its own
        /// Page has no submenu and shows that page directly. Otherwise its children become the
        /// second level, with the command entry hidden when offline.
        /// </summary>
        public void DoShowSecondLevelMenu(DeviceSettingMenu menu)
        {
            if (menu == null) return;

            SecondLevelMenus.Clear();
            ThirdLevelMenus.Clear();

            if (menu.Page == null)
            {   
                SecondLevelMenus.AddRange(menu.ChildMenuItems.Select(s =>
                {
                    s.Name = GlobalVariable.LanguagePropertys?.FirstOrDefault(f => f.Name == s.LangId)?.Text ?? string.Empty;
                    return s;
                }).Where(t => IsOnlineDevice || t.LangId != "ID_CFG_COMMAND").ToList());
            }
            
            // Clearing first makes the next assignment raise a change even when the same first
            // child is chosen again, so the third level and page are rebuilt after every top-level
            // pick.
            SecondLevelMenu = null;
            SecondLevelMenu = SecondLevelMenus.FirstOrDefault();
            
            // For a menu with children Page is null, so DoShowPage returns at once and the page
            // comes from the lower levels instead.
            DoShowPage(menu);
        }

        /// <summary>
        /// Same pattern one level down: the children of the chosen second-level item fill the third
        /// level, with no online filter.
        /// </summary>
        public void DoShowThirdLevelMenu(DeviceSettingMenu menu)
        {
            if (menu == null) return;
            
            ThirdLevelMenus.Clear();

            if (menu.Page == null)
            {
                ThirdLevelMenus.AddRange(menu.ChildMenuItems.Select(s =>
                {
                    s.Name = GlobalVariable.LanguagePropertys?.FirstOrDefault(f => f.Name == s.LangId)?.Text ?? string.Empty;
                    return s;
                }).ToList());
            }
            
            // Same reset as in the second level, so re-selecting the first child still reaches
            // DoShowPage.
            ThirdLevelMenu = null;
            ThirdLevelMenu = ThirdLevelMenus.FirstOrDefault();
            
            DoShowPage(menu);
        }

        /// <summary>
        /// Maps the menu's page name to a page view model from the app's service container and
        /// loads it for the current device. Example: picking "UPC Codes" resolves
        /// PageUPCCodesViewModel, loads its settings for Device, and hands it the pending Commands
        /// and the baseline items. It then wires the page's change callback to
        /// AddOrDeleteCommandItem.
        /// </summary>
        public void DoShowPage(DeviceSettingMenu menu)
        {
            if (menu == null) return;
            if (menu.Page == null) return;
            
            // A name not in this table gives null, which clears the shown page.
            this.CurrentPage = menu.Page.Name switch
            {
                "Code 11/128/39" => App.Host.Services.GetRequiredService<PageCode11_128_39ViewModel>(),
                "Command Center" => App.Host.Services.GetRequiredService<PageCommandCenterViewModel>(),
                "Communications" => App.Host.Services.GetRequiredService<PageCommunicationsViewModel>(),
                "Device Settings" => App.Host.Services.GetRequiredService<PageDeviceSettingsViewModel>(),
                "Global Settings" => App.Host.Services.GetRequiredService<PageGlobalSettingsViewModel>(),
                "Keyboard Wedge" => App.Host.Services.GetRequiredService<PageKeyboardWedgeViewModel>(),
                "Codabar/Code 93" => App.Host.Services.GetRequiredService<PageCodabarCode93ViewModel>(),
                "RS-232 Settings" => App.Host.Services.GetRequiredService<PageRS232SettingsViewModel>(),
                "UPC Codes" => App.Host.Services.GetRequiredService<PageUPCCodesViewModel>(),
                "EAN Codes" => App.Host.Services.GetRequiredService<PageEANCodesViewModel>(),
                "2 of 5 Codes" => App.Host.Services.GetRequiredService<Page2Of5CodesViewModel>(),
                "CompoundCode" => App.Host.Services.GetRequiredService<PageCompoundCodeViewModel>(),
                "Scanning Options" => App.Host.Services.GetRequiredService<PageScanningOptionsViewModel>(),
                "MSI/Plessey" => App.Host.Services.GetRequiredService<PageMSIPlesseyViewModel>(),
                "Other" => App.Host.Services.GetRequiredService<PageOtherViewModel>(),
                "2D" => App.Host.Services.GetRequiredService<Page2DViewModel>(),
                "OCR" => App.Host.Services.GetRequiredService<PageOCRViewModel>(),
                "Postal" => App.Host.Services.GetRequiredService<PagePostalViewModel>(),
                "Driver License Code" => App.Host.Services.GetRequiredService<PageDriverLicenseCodeViewModel>(),
                "IMAGING" => App.Host.Services.GetRequiredService<PageIMAGINGViewModel>(),
                "Settings Code" => App.Host.Services.GetRequiredService<PageSettingsCodeViewModel>(),
                _ => default
            };

            // Without a device the page is still set but is not loaded with settings or given the
            // callback here.
            if (CurrentPage == null || Device == null) return;
            IsDisabled = menu.Page.Name == "Settings Code" ? ScrollBarVisibility.Disabled : ScrollBarVisibility.Auto;
            
            // The device's settings are loaded before InitSetting receives the pending commands
            // and baseline items, and the callback is attached last.
            CurrentPage.LoadXmlSetting(Device); 
            
            CurrentPage.InitSetting(Commands, CurrentCommandSetting?.Items);
            CurrentPage.AddOrDeleteCommandItem = AddOrDeleteCommandItem;
        }

        public void DoFirstShowPage(DeviceDetails device)
        {
            // Reloads only the page already open; before any page is shown it does nothing.
            if (CurrentPage == null || device == null) return;
            CurrentPage.LoadXmlSetting(device);
        }

        /// <summary>
        /// Keeps Commands as a list of differences from the baseline, matched by Name. Example with
        /// baseline _X=1: a change to _X=2 is inserted at the top, and a later _X=3 replaces that
        /// entry in place. Going back to _X=1 matches the baseline and removes the entry.
        /// </summary>
        public void AddOrDeleteCommandItem(CommandItem command)
        {
            if (CurrentCommandSetting != null && CurrentCommandSetting.Items.Any(a => a.Name == command.Name && a.Value == command.Value))
            {
                if (Commands.Any(a => a.Name == command.Name))
                {
                    Commands.Remove(Commands.First(f => f.Name == command.Name));
                }
            }
            else
            {
                if (Commands.Any(a => a.Name == command.Name))
                {
                    // An update without a description is ignored, leaving the earlier pending
                    // entry in place.
                    if (command.Description == null) return;
                    
                    Commands.Replace(Commands.First(f => f.Name == command.Name), command);
                }
                else
                {
                    // New differences go to the front, so the newest change is listed first.
                    Commands?.Insert(0, command);
                }
            }
        }

        [RelayCommand]
        private void Undo(CommandItem command)
        {
            Commands?.Remove(command);
            
            CurrentPage?.InitSetting(Commands, CurrentCommandSetting?.Items);
        }

        [RelayCommand]
        private async Task SaveFile()
        {
            try
            {
                var setting = XmlDataService.DeepCopyByXml(CurrentCommandSetting);
                
                foreach (var command in Commands)
                {
                    // Each pending item replaces the baseline item with the same Name. A pending
                    // name missing from the baseline makes First throw, and that error ends in the
                    // message box below.
                    setting.Items.Replace(setting.Items.First(r => r.Name == command.Name), command);
                }
                
                var file = await DoSaveFilePickerAsync();
                // A cancelled picker returns null and nothing is written.
                if (file != null)
                    XmlDataService.Save(setting, file.Path.LocalPath);
            }
            catch (Exception e)
            {
                await Messenger.Send(new ShowMessageBoxMessage
                {
                    Title = "ID_STRING_TIPS".GetLanguage(GlobalVariable),
                    Message = e.Message,
                    ButtonDefinitions = MsBox.Avalonia.Enums.ButtonEnum.Ok,
                    Icon = MsBox.Avalonia.Enums.Icon.None
                });
            }
        }
        
        [RelayCommand]
        private async Task OpenFile()
        {
            try
            {
                var file = await DoOpenFilePickerAsync();
                
                if (file != null)
                {
                    // The stream and reader are disposed when the block ends.
                    await using var readStream = await file.OpenReadAsync();
                    using var reader = new StreamReader(readStream);
                    var commandSetting = XmlDataService.XmlDeserialize<CommandSetting>(reader);
                    
                    AddDescription(commandSetting);
                        
                    // Old pending commands are discarded, so the file replaces them rather than
                    // merging with them.
                    Commands.Clear();
                        
                    var deleteItems = Commands
                        .Where(r => r.Description == null)
                        .ToList();
                    Commands.Remove(deleteItems);

                    CurrentPage?.InitSetting(Commands, commandSetting?.Items);
                    commandSetting?.Items.ForEach(AddOrDeleteCommandItem);
                }
            }
            catch (Exception e)
            {
                await Messenger.Send(new ShowMessageBoxMessage
                {
                    Title = "ID_STRING_TIPS".GetLanguage(GlobalVariable),
                    Message = e.Message,
                    ButtonDefinitions = MsBox.Avalonia.Enums.ButtonEnum.Ok,
                    Icon = MsBox.Avalonia.Enums.Icon.None
                });
            }
        }

        [RelayCommand]
        private void InitDefault()
        {
            if (string.IsNullOrWhiteSpace(Device.FactoryDefault))
            {
                // 选中没有恢复出厂配置时，使用内置的配置
                var commandSetting =
                    XmlDataService.Deserialize<CommandSetting>(
                        new Uri("avares://DALNERIX Scan Product Software/Assets/Datas/Devices/FactoryDefault.xml"));

                Commands.Clear();

                AddDescription(commandSetting);

                CurrentPage?.InitSetting(Commands, commandSetting?.Items);
                commandSetting?.Items.ForEach(AddOrDeleteCommandItem);
            }
            else
            {
                // 选中已配置恢复出厂配置时，使用Device中恢复出厂配置的文件内容
                var commandSetting =
                    XmlDataService.Deserialize<CommandSetting>(
                        new Uri($"avares://DALNERIX Scan Product Software/Assets/Datas/Devices/{Device.FactoryDefault}"));
                
                Commands.Clear();

                AddDescription(commandSetting);

                CurrentPage?.InitSetting(Commands, commandSetting?.Items);
                commandSetting?.Items.ForEach(AddOrDeleteCommandItem);
            }
        }

        /// <summary>
        /// Fills each item's Description with readable text for its value. The language entry whose
        /// name contains ID_STLIST plus the item name is split on "|". The first segment starting
        /// with the value is used, without its "value:" prefix. For a text "0:Off|1:On|2:Auto" and
        /// value "2" the description is "Auto"; with no match the raw value is used.
        /// </summary>
        public void AddDescription(CommandSetting commandSetting)
        {
            commandSetting?.Items.ForEach(r =>
            {
                var textValues = GlobalVariable.LanguagePropertys
                    ?.FirstOrDefault(f => f.Name.Contains($"ID_STLIST{r.Name}"))?.Text
                    .Split("|");
                
                var textValue = textValues?.FirstOrDefault(item => item.StartsWith(r.Value, StringComparison.OrdinalIgnoreCase));
                
                // True and False take the second and first segments of the ID_STLIST_PWBENA text,
                // with their "1:" or "0:" prefix removed.
                if (r.Value == "True")
                {
                    r.Description = "ID_STLIST_PWBENA".GetLanguage(GlobalVariable).Split("|")[1].Replace("1:", "");
                }
                else if (r.Value == "False")
                {
                    r.Description = "ID_STLIST_PWBENA".GetLanguage(GlobalVariable).Split("|")[0].Replace("0:", "");
                }
                else
                {
                    r.Description = textValue?.Replace($"{r.Value}:", "") ?? r.Value;
                }
            });
        }

        [RelayCommand]
        private async Task SaveToDevice()
        {
            if (Commands is {Count: > 0} )
            {
                deviceDetails = _scannerHelper.GetOnlineDevice();
                if (deviceDetails == null || deviceDetails.Count <= 0) return;
                
                // The scanner opened from the online list, else the first one attached.
                var target = deviceDetails.FirstOrDefault(d => d.COM == Device?.COM) ?? deviceDetails[0];
                var com = target.COM;

                var device = target.Name;
                // The device name is used as model, and the port is the COM name without its first
                // three characters; for "COM7" the port is "7".
                var connect = "protocol=virtual serial port,model=" + device + ",serialport=" + new string(com.Skip(3).ToArray());
                ScannerSetting.OpenScanner(connect);

                // The send list is a copy, so the merged _PWBENA/_GRBENA entries below replace
                // items in it without touching Commands.
                List<CommandItem> commands = new List<CommandItem>();
                commands.Add(Commands);
                    
                // _PWBENA and _GRBENA are sent as one combined code. Both False gives 0 and both
                // True gives 1; _PWBENA False with _GRBENA True gives 2, and _PWBENA True with
                // _GRBENA False gives 3. Here only _GRBENA is pending, so the _PWBENA half comes
                // from the baseline. A _PWBENA item with the combined code takes _GRBENA's place;
                // baseline True with pending False gives _PWBENA=3.
                if (commands.Any(t => t.Name == "_GRBENA") && !commands.Any(t => t.Name == "_PWBENA"))
                {
                    var item1 = CurrentCommandSetting?.Items.Where(x => x.Name == "_PWBENA").FirstOrDefault();
                    var item2 = commands.Where(x => x.Name == "_GRBENA").FirstOrDefault();
                    // Value starts as the baseline's own value and keeps it when no case below
                    // matches.
                    var item = new CommandItem { Name = item1?.Name ?? "", Description = item1?.Description ?? "", Value = item1?.Value ?? "" };
                    if (item1?.Value == "False" && item2?.Value == "False")
                    {
                        item.Value = "0";
                    }
                    else if (item1?.Value == "True" && item2?.Value == "True")
                    {
                        item.Value = "1";
                    }
                    else if (item1.Value == "False" && item2.Value == "True")
                    {
                        item.Value = "2";
                    }
                    else if (item1.Value == "True" && item2?.Value == "False")
                    {
                        item.Value = "3";
                    }
                    commands.Replace(item2, item);
                }
                else if (commands.Any(t => t.Name == "_PWBENA") && !commands.Any(t => t.Name == "_GRBENA"))
                {
                    var item1 = CurrentCommandSetting?.Items.Where(x => x.Name == "_GRBENA").FirstOrDefault();
                    var item2 = commands.Where(x => x.Name == "_PWBENA").FirstOrDefault();
                    var item = new CommandItem { Name = item1?.Name ?? "", Description = item1?.Description ?? "", Value = item1?.Value ?? "" };
                    if (item2?.Value == "False" && item1?.Value == "False")
                    {
                        item.Value = "0";
                    }
                    else if (item2?.Value == "True" && item1?.Value == "True")
                    {
                        item.Value = "1";
                    }
                    else if (item2.Value == "False" && item1.Value == "True")
                    {
                        item.Value = "2";
                    }
                    else if (item2.Value == "True" && item1.Value == "False")
                    {
                        item.Value = "3";
                    }
                    commands.Replace(item2, item);
                }
                else if (commands.Any(t => t.Name == "_PWBENA") && commands.Any(t => t.Name == "_GRBENA"))
                {
                    var item1 = commands.Where(x => x.Name == "_GRBENA").FirstOrDefault();
                    var item2 = commands.Where(x => x.Name == "_PWBENA").FirstOrDefault();
                    // Starts at 0, so values other than True and False give code 0.
                    var value = "0";
                    if (item2?.Value == "False" && item1?.Value == "False")
                    {
                        value = "0";
                    }
                    else if (item2?.Value == "True" && item1?.Value == "True")
                    {
                        value = "1";
                    }
                    else if (item2?.Value == "False" && item1?.Value == "True")
                    {
                        value = "2";
                    }
                    else if (item2?.Value == "True" && item1?.Value == "False")
                    {
                        value = "3";
                    }
                    commands.Replace(item2, new CommandItem { Name = item2.Name, Description = item2.Description, Value = value});
                    commands.Replace(item1, new CommandItem { Name = item1.Name, Description = item1.Description, Value = value});
                }
                    
                // Commands go out 800 ms apart, one at a time. The loop stops at the first reply
                // that is not ACK; the scanner is closed either way.
                try
                {
                    foreach (var item in commands)
                    {
                        Task.Delay(800).Wait();
                        var result = _scannerHelper.ScannerInvoke(item);
                        // Returning here still runs the finally block, but it skips the baseline
                        // update and the USB code message, so the pending list stays as it was.
                        if (result != (int)ScannerHelper.ScannerResult.ACK) return;
                    }
                }
                finally
                {
                    ScannerSetting.CloseScanner();
                }
                
                // 修改CurrentCommandSetting，以便保存到文件或恢复出厂设置
                foreach (var item in Commands)
                {
                    // Pending items whose name is not in the baseline are skipped here.
                    var cmd = CurrentCommandSetting!.Items.Where(x => x.Name == item.Name).FirstOrDefault();
                    if (cmd != null)
                    {
                        CurrentCommandSetting.Items.Replace(cmd, item);
                    }
                }
                
                // Commands中有些命令项变化则重新生成Command
                Commands.ToList().ForEach(AddOrDeleteCommandItem);

                // Reached only after every command was acknowledged.
                await Messenger.Send<ShowSetUSBCodeMessage>(new ShowSetUSBCodeMessage());
            }
        }

        /// <summary>
        /// Throws NullReferenceException when there is no desktop main window with a storage
        /// provider; SaveFile catches it and shows its message. Returns null when the user cancels.
        /// </summary>
        private static async Task<IStorageFile?> DoSaveFilePickerAsync()
        {
            if (Application.Current?.ApplicationLifetime is not IClassicDesktopStyleApplicationLifetime desktop ||
                desktop.MainWindow?.StorageProvider is not { } provider)
                throw new NullReferenceException("Missing StorageProvider instance.");

            return await provider.SaveFilePickerAsync(new FilePickerSaveOptions()
            {
                Title = "Save Xml File",
                FileTypeChoices = new List<FilePickerFileType>()
                {
                    new FilePickerFileType("Files (*.xml)")
                    {
                        Patterns = new List<string>()
                        {
                            "*.xml"
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Single-file open picker with no type filter. It returns the first selected file, or null
        /// when the user cancels or the list is empty.
        /// </summary>
        private async Task<IStorageFile?> DoOpenFilePickerAsync()
        {
            if (Application.Current?.ApplicationLifetime is not IClassicDesktopStyleApplicationLifetime desktop ||
                desktop.MainWindow?.StorageProvider is not { } provider)
                throw new NullReferenceException("Missing StorageProvider instance.");

            var files = await provider.OpenFilePickerAsync(new FilePickerOpenOptions()
            {
                Title = "Open Xml File",
                AllowMultiple = false
            });

            return files?.Count >= 1 ? files[0] : null;
        }
    }
}
