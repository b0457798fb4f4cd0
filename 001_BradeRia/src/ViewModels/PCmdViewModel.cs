/*
 * Backs a page that sends typed text commands to a scanner over a serial port. The constructor
 * fills the option lists from an XML asset and translates the parity labels through the global
 * language table. PortSendCmd builds a connection description from the selected options and opens
 * the scanner. It sends the trimmed command, records it in a history string and closes the
 * scanner. On any exception it closes the scanner and sends a message-box request through the
 * messenger instead.
 */
using Avalonia.Platform;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using DynamicData;
using BradeRia.Helpers;
using BradeRia.Helpers.Extensions;
using BradeRia.Helpers.Messages;
using BradeRia.Helpers.ScannerSettings;
using BradeRia.Models;
using Microsoft.Extensions.DependencyInjection;
using ReactiveUI;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace BradeRia.ViewModels
{
    public partial class PCmdViewModel : NavigateViewModelBase
    {
        private readonly ScannerSetting ScannerSetting;

        private ObservableCollection<BaudRate> BaudRates { get; } = new();
        private ObservableCollection<DataBit> DataBits { get; } = new();
        private ObservableCollection<ParityBit> ParityBits { get; } = new();
        private ObservableCollection<StopBit> StopBits { get; } = new();
        private ObservableCollection<COM> COMs { get; } = new();

        private BaudRate _baudRate;
        public BaudRate BaudRate { get => _baudRate; set => this.RaiseAndSetIfChanged(ref _baudRate, value); }
        
        private readonly IMessenger Messenger;
        
        private DataBit _dataBit;
        public DataBit DataBit { get => _dataBit; set => this.RaiseAndSetIfChanged(ref _dataBit,value); }
        
        private ParityBit _parityBit;
        public ParityBit ParityBit { get => _parityBit; set => this.RaiseAndSetIfChanged(ref _parityBit, value); }
        
        private StopBit _stopBit;
        public StopBit StopBit { get => _stopBit; set => this.RaiseAndSetIfChanged(ref _stopBit, value); }
        
        private COM _COM;
        public COM COM { get => _COM; set => this.RaiseAndSetIfChanged(ref _COM, value); }

        public string _ComdRecoding;
        public string ComdRecoding { get => _ComdRecoding; set => this.RaiseAndSetIfChanged(ref _ComdRecoding, value); }

        public GlobalVariable GlobalVariable;

        public string _PortCmdText;
        public string PortCmdText { get => _PortCmdText; set => this.RaiseAndSetIfChanged(ref _PortCmdText, value); }


        readonly XmlDataService XmlDataService;

        public PCmdViewModel(GlobalVariable globalVariable , IMessenger messenger, XmlDataService xmlDataService , ScannerSetting scannerSetting) : base()
        {
            XmlDataService = xmlDataService;
            Messenger = messenger;

            GlobalVariable = globalVariable;
            // Must run after XmlDataService and GlobalVariable are assigned, because it reads
            // both; it does not use ScannerSetting.
            InitializationData();
            ScannerSetting = scannerSetting;
            TitleText = $"< {"ID_STRING_CMD".GetLanguage(globalVariable)}";

        }


        void InitializationData()
        {
            var models = XmlDataService.Deserialize<ComboBoxConfigs>(new Uri("avares://DALNERIX Scan Product Software/Assets/Datas/ComboBoxConfigs.xml"));
            // If the asset yields null, every list stays empty; each section is also skipped on
            // its own when its root or item list is null.
            if (models != null)
            {
                if (models.BaudRateRoot != null && models.BaudRateRoot.BaudRates != null)
                {
                    BaudRates.AddRange(models.BaudRateRoot.BaudRates);
                }
                if (models.DataBitRoot != null && models.DataBitRoot.DataBits != null)
                {
                    DataBits.AddRange(models.DataBitRoot.DataBits);
                }
                if (models.ParityBitRoot != null && models.ParityBitRoot.ParityBits != null)
                {
                    ParityBits.AddRange(models.ParityBitRoot.ParityBits.Select(s =>
                    {
                        // Replaces each parity label with the text of the first language entry
                        // whose Name equals it. The label is kept when the language table is null
                        // or has no match. This changes the deserialized items themselves.
                        s.Text = GlobalVariable.LanguagePropertys?.FirstOrDefault(f => f.Name == s.Text)?.Text ?? s.Text;
                        return s;
                    }).ToList());
                }
                if (models.StopBitRoot != null && models.StopBitRoot.StopBits != null)
                {
                    StopBits.AddRange(models.StopBitRoot.StopBits);
                }
                if (models.COMRoot != null && models.COMRoot.COMs !=null)
                {
                    COMs.AddRange(models.COMRoot.COMs);
                }
            }
        }

        [RelayCommand]
        public void PortSendCmd()
        {
            try
            {
                // Selecting port key COM3, baud key 9600 and stop key 1 gives "protocol=virtual
                // serial port,serialport=COM3,baudrate=9600,stopBits=1". An unselected option
                // leaves its value empty. The data bit and parity selections are not part of the
                // string.
                var describe = $"protocol=virtual serial port,serialport={COM?.Key},baudrate={BaudRate?.Key},stopBits={StopBit?.Key}";

                ScannerSetting.OpenScanner(describe);
                // Blocks the calling thread for half a second between opening the scanner and
                // sending the command.
                Task.Delay(500).Wait();
                ScannerSetting.PortCommandInteraction(describe,PortCmdText?.Trim());
                // Puts the newest command first: history "A" and then sending "B" gives "B\nA".
                ComdRecoding = PortCmdText + "\n" + ComdRecoding;
                // The input is cleared only when sending succeeded; an exception jumps past this
                // line and leaves the typed text in place.
                PortCmdText = null;
                ScannerSetting.CloseScanner();
            }
            catch (Exception)
            {
                // Closes the scanner here too, so a failure after opening does not leave it open.
                ScannerSetting.CloseScanner();
                Messenger.Send(new ShowMessageBoxMessage
                {
                    Title = "ID_STRING_TIPS".GetLanguage(GlobalVariable),
                    Message = "ID_STRING_INPUTERROR".GetLanguage(GlobalVariable),
                    ButtonDefinitions = MsBox.Avalonia.Enums.ButtonEnum.Ok,
                    Icon = MsBox.Avalonia.Enums.Icon.None
                });
            }


        }

        public override string TitleText { get; set; }
        public override NavigateViewModelBase NavigatePreviousView
        {
            // Each read resolves the home view model from the host's service container, and the
            // setter discards assigned values.
            get => App.Host.Services.GetRequiredService<PHomeViewModel>();
            set { }
        }
    }
}
