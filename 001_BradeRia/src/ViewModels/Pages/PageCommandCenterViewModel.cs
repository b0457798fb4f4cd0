/*
 * Opens a scanner on the chosen device's serial port and sends typed command text to it, keeping a
 * newest-first log of what was sent. LoadXmlSetting has to run before SendCmd, because the scanner
 * is only opened there. Switching to a different device closes the old scanner and clears the log
 * before the new one is opened. InitSetting does nothing on this page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using BradeRia.Helpers;
using BradeRia.Helpers.Extensions;
using BradeRia.Helpers.Messages;
using BradeRia.Helpers.ScannerSettings;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using MsBox.Avalonia.Enums;
using ReactiveUI;

namespace BradeRia.ViewModels.Pages;

public partial class PageCommandCenterViewModel : PageViewModelBase
{
    readonly ScannerSetting _scannerSetting;

    /// <summary>
    /// Static, so every instance of this page shares the last device it opened, and the comparison
    /// in LoadXmlSetting sees it.
    /// </summary>
    private static DeviceDetails? _deviceDetail = null;
    readonly ScannerHelper _scannerHelper;

    readonly GlobalVariable GlobalVariable;

    readonly IMessenger Messenger;

    public PageCommandCenterViewModel(
        GlobalVariable globalVariable, ScannerSetting scannerSetting,
        IMessenger messenger, XmlDataService xmlDataService)
    {
        Messenger = messenger;
        GlobalVariable = globalVariable;
        _scannerSetting = scannerSetting;
    }

    /// <summary>
    /// 切换设备之后重置设置
    /// </summary>
    /// <param name="deviceDetail"></param>
    public override void LoadXmlSetting(DeviceDetails deviceDetail)
    {
        // A device without a COM port returns here, leaving the current scanner and log untouched.
        if (deviceDetail.COM == null) return;
        // Only a device that differs from the stored one clears the log and closes the scanner;
        // the same device goes straight on to open again.
        if (_deviceDetail != deviceDetail)
        {
            ComdRecoding = "";
            _scannerSetting.CloseScanner();
        }

        if (deviceDetail is not null)
        {
            _deviceDetail = deviceDetail;
            var comPort = _deviceDetail.COM;
            var model = _deviceDetail.Name;
            // Skip(3) drops the first three characters of the port name, so "COM5" gives "5" and
            // "COM12" gives "12".
            var openOptions = $"protocol=virtual serial port,model={model},serialport={new string(comPort.Skip(3).ToArray())},baudrate=9600";
            _scannerSetting.OpenScanner(openOptions);
        }
    }

    public override void InitSetting
        (IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
    {
    }

    public string? _CmdText;
    public string? CmdText
    {
        get => _CmdText;
        set => this.RaiseAndSetIfChanged(ref _CmdText, value);
    }

    public string? _ComdRecoding;
    public string? ComdRecoding
    {
        get => _ComdRecoding;
        set => this.RaiseAndSetIfChanged(ref _ComdRecoding, value);
    }

    [RelayCommand]
    public void SendCmd()
    {
        // A null CmdText throws at Trim, and any exception from the send lands here too; both show
        // the input error box and keep the typed text.
        try
        {
            // Any answer but 0 means no scanner is open for this page: that is said, and the
            // typed text is kept.
            if (_scannerSetting.CommandInteraction(CmdText.Trim()) != 0)
            {
                _ = Messenger.Send(new ShowMessageBoxMessage
                {
                    Title = "ID_STRING_TIPS".GetLanguage(GlobalVariable),
                    Message = "ID_STRING_SCANNER_NOT_FOUND".GetLanguage(GlobalVariable),
                    ButtonDefinitions = ButtonEnum.Ok,
                    Icon = MsBox.Avalonia.Enums.Icon.None
                });
                return;
            }
            // The newest command goes on top: a log of "A\n" followed by sending "B" becomes
            // "B\nA\n". The logged text is untrimmed, as typed.
            ComdRecoding = CmdText + "\n" + ComdRecoding;
            // The input box is cleared only after a successful send.
            CmdText = null;
        }
        catch (Exception)
        {
            _ = Messenger.Send(new ShowMessageBoxMessage
            {
                Title = "ID_STRING_TIPS".GetLanguage(GlobalVariable),
                Message = "ID_STRING_INPUTERROR".GetLanguage(GlobalVariable),
                ButtonDefinitions = ButtonEnum.Ok,
                Icon = MsBox.Avalonia.Enums.Icon.None
            });
        }
    }
}
