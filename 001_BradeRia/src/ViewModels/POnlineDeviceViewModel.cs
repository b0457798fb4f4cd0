/*
 * Lists the scanners that are connected and can be opened. InitMenu asks ScannerHelper for online
 * devices and checks a numeric field in every reported Version. Only if all of them pass does it
 * read each device's settings into CurrentCommandSettings and briefly open the device through
 * ScannerSetting; each device that opens becomes a FirstLevelMenus entry. Loading is set and
 * RefreshEnabled cleared for the length of the scan, and both are restored on every exit path. An
 * unusable device list or a failure ends in a message box sent through the messenger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DynamicData;
using BradeRia.Helpers;
using BradeRia.Helpers.Extensions;
using BradeRia.Helpers.Messages;
using BradeRia.Helpers.ScannerSettings;
using BradeRia.Models;
using BradeRia.Views;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Input;
using log4net.Repository.Hierarchy;
using Microsoft.Extensions.DependencyInjection;
using MsBox.Avalonia;
using CommunityToolkit.Mvvm.Messaging;
using MsBox.Avalonia.Enums;
using ReactiveUI;

namespace BradeRia.ViewModels
{
    public partial class POnlineDeviceViewModel : NavigateViewModelBase
    {
        private readonly ScannerSetting ScannerSetting;

        private readonly XmlDataService XmlDataService;

        private readonly ScannerHelper _scannerHelper;

        private readonly IMessenger Messenger;

        public GlobalVariable GlobalVariable;

        public override string TitleText { get; set; }

        private DeviceDetails _FirstLevelMenu;
        public DeviceDetails FirstLevelMenu
        {
            get => _FirstLevelMenu;
            set => this.RaiseAndSetIfChanged(ref _FirstLevelMenu, value);
        }
        public ObservableCollection<DeviceDetails> FirstLevelMenus { get; } = new ObservableCollection<DeviceDetails>();

        private string _ProductName;
        public string ProductName
        {
            get => _ProductName;
            set => this.RaiseAndSetIfChanged(ref _ProductName, value);
        }
        private bool _refreshEnabled=true;
        public bool RefreshEnabled
        {
            get => _refreshEnabled;
            set => this.RaiseAndSetIfChanged(ref _refreshEnabled, value);
        }
       /// <summary>
       /// Holds one settings entry for each device read in the last scan, including devices that
       /// later fail to open. An empty list at the end of a scan is what triggers the message boxes
       /// below.
       /// </summary>
       public List<DeviceSettingDto.CommandSetting> CurrentCommandSettings { get; set; } = new();
        private bool _loading=true;
        public bool Loading
        {
            get => _loading;
            set => this.RaiseAndSetIfChanged(ref _loading, value);
        }
        /// <summary>
        /// Resolved from the host on every read and never stored; assignments are ignored.
        /// </summary>
        public override NavigateViewModelBase NavigatePreviousView
        {
            get
            {
                return App.Host.Services.GetRequiredService<PHomeViewModel>();
            }
            set { }
        }
        public POnlineDeviceViewModel(GlobalVariable globalVariable, ScannerSetting scanner, XmlDataService xmlDataService, ScannerHelper scannerHelper, IMessenger messenger)
        {
            GlobalVariable = globalVariable;
            this._scannerHelper = scannerHelper;
            this.ScannerSetting = scanner;
            this.XmlDataService = xmlDataService;
            this.Messenger = messenger;
            this.TitleText = $"< {"ID_STRING_ONLINE".GetLanguage(globalVariable)}";
            // The returned task is not awaited, so the constructor returns once InitMenu reaches
            // its first incomplete await while the scan goes on.
            InitMenu();
        }       
        /// <summary>
        /// The toolkit attribute exposes this method as InitMenuCommand, which is added to this
        /// partial class.
        /// </summary>
        [RelayCommand]
        private async Task InitMenu()
        {
            try
            {
                FirstLevelMenus.Clear();
                Loading = true;
                RefreshEnabled = false;
                CurrentCommandSettings.Clear();
                
                List<DeviceDetails> deviceList = _scannerHelper.GetOnlineDevice();

                // The check takes the fourth to seventh characters of each Version and parses them
                // as an integer. For a version like ABC0445X it reads 0445, which gives 445 and
                // passes; ABC0440X gives 440 and blocks the whole list. A non-numeric slice makes
                // int.Parse throw, which lands in the catch block.
                if (deviceList != null &&  deviceList.Count != 0 && !deviceList.Any(r => int.Parse(new string(r.Version.Skip(3).Take(4).ToArray())) < 441))
                {
                    foreach (var device in deviceList)
                    {
                        //执行获取当前设备的配置
                        DeviceSettingDto.CommandSetting commandSetting = await _scannerHelper.GetAllScannerSetting(device.Name, device.COM);
                        CurrentCommandSettings.Add(commandSetting);
                        
                        //打开设备
                        string desc = $"protocol=virtual serial port,model={device.Name},serialport={new string(device.COM.Skip(3).ToArray())},baudrate=9600";
                        int openResult = ScannerSetting.OpenScanner(desc);
                        // Zero means the open succeeded; the device is then added to the list.
                        if (openResult == 0)
                        {
                            FirstLevelMenus.Add(device);
                            // Each successful open reselects the first list entry, so the
                            // selection stays on the first device that opened.
                            FirstLevelMenu = FirstLevelMenus.FirstOrDefault();
                        }
                        // The device is held for half a second before CloseScanner, whether or not
                        // the open succeeded.
                        await Task.Delay(500);
                        ScannerSetting.CloseScanner();
                    }
                    RefreshEnabled = true;
                    Loading = false;
                }
                else if (deviceList != null && deviceList.Count > 0 && deviceList.Any(r => int.Parse(new string(r.Version.Skip(3).Take(4).ToArray())) < 441))
                {
                   
                    RefreshEnabled = true;
                    Loading = false;
                    // The settings were cleared above and nothing is added on this path, so the
                    // version message appears whenever this branch runs.
                    if (CurrentCommandSettings == null ||CurrentCommandSettings.Count == 0)
                    {
                        await Messenger.Send(new ShowMessageBoxMessage()
                        {
                            Title = "ID_STRING_TIPS".GetLanguage(GlobalVariable),
                            Message = "ID_STRING_SCANNER_NOT_SN".GetLanguage(GlobalVariable),
                            ButtonDefinitions = ButtonEnum.Ok,
                            Icon = MsBox.Avalonia.Enums.Icon.None
                        });
                    }


                }
                else
                {
                    // Reached when GetOnlineDevice returns null or an empty list.
                    RefreshEnabled = true;
                    Loading = false;
                    if (CurrentCommandSettings == null || CurrentCommandSettings.Count == 0)
                    {
                        await Messenger.Send(new ShowMessageBoxMessage()
                        {
                            Title = "ID_STRING_TIPS".GetLanguage(GlobalVariable),
                            Message = "ID_STRING_SCANNER_NOT_FOUND".GetLanguage(GlobalVariable),
                            ButtonDefinitions = ButtonEnum.Ok,
                            Icon = MsBox.Avalonia.Enums.Icon.None
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // The error goes only to the console; the view learns of it through the flags
                // below and the message box.
                Console.WriteLine($"加载在线设备发生错误:" + ex.Message);
                RefreshEnabled = true;
                Loading = false;
                // The message is shown only if no settings were read before the failure.
                if (CurrentCommandSettings == null || CurrentCommandSettings.Count == 0)
                {
                    await Messenger.Send(new ShowMessageBoxMessage()
                    {
                        Title = "ID_STRING_TIPS".GetLanguage(GlobalVariable),
                        Message = "ID_STRING_SCANNER_NOT_FOUND".GetLanguage(GlobalVariable),
                        ButtonDefinitions = ButtonEnum.Ok,
                        Icon = MsBox.Avalonia.Enums.Icon.None
                    });
                }
            }
        }
    }
}
