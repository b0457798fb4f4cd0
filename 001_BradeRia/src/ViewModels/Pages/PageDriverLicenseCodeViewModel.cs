/*
 * Edits the driver license settings of one scanner model and reports each change as a CommandItem.
 * LoadXmlSetting builds the switches and fills the option lists from the model's option file. It
 * must run before InitSetting, which picks selections by key from those lists and sets each switch
 * and typed value from the pending commands, or else the defaults. The constructor's subscriptions
 * turn every change of a selection or typed value into a CommandItem for AddOrDeleteCommandItem,
 * while each switch reports through its own relay command.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.Input;
using DynamicData;
using BradeRia.Helpers;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using ReactiveUI;

namespace BradeRia.ViewModels.Pages;

/// <summary>
/// The driver license page: switches, option lists and typed bytes for the data editing of
/// driver license codes. The byte settings are sent in the pipe formats ScannerHelper reads:
/// "type|0xNN" (HIDLCCF, HIDPLCCF), "start|end" (GBDFASR), "0xNN|0xNN,0xNN|0xNN" (BDACS),
/// "0xNN|count" (ICD), "0xNN|0xNN" (CPRENA, CSUENA), an empty part meaning none.
/// </summary>
public partial class PageDriverLicenseCodeViewModel : PageViewModelBase
{
    #region Switches
    /// <summary>
    /// Each switch is rebuilt by LoadXmlSetting and is null when the model's option file has no
    /// such setting. InitSetting then sets Checked on the switches that exist.
    /// </summary>
    private ToggleSwitchBase _DMTOENTER;
    public ToggleSwitchBase DMTOENTER { get => _DMTOENTER; set => this.RaiseAndSetIfChanged(ref _DMTOENTER, value); }
    private ToggleSwitchBase _GTSC;
    public ToggleSwitchBase GTSC { get => _GTSC; set => this.RaiseAndSetIfChanged(ref _GTSC, value); }
    private ToggleSwitchBase _ST29F;
    public ToggleSwitchBase ST29F { get => _ST29F; set => this.RaiseAndSetIfChanged(ref _ST29F, value); }
    private ToggleSwitchBase _TOTAB;
    public ToggleSwitchBase TOTAB { get => _TOTAB; set => this.RaiseAndSetIfChanged(ref _TOTAB, value); }
    private ToggleSwitchBase _BBRF;
    public ToggleSwitchBase BBRF { get => _BBRF; set => this.RaiseAndSetIfChanged(ref _BBRF, value); }
    private ToggleSwitchBase _RODB;
    public ToggleSwitchBase RODB { get => _RODB; set => this.RaiseAndSetIfChanged(ref _RODB, value); }
    private ToggleSwitchBase _EAN13CTLB;
    public ToggleSwitchBase EAN13CTLB { get => _EAN13CTLB; set => this.RaiseAndSetIfChanged(ref _EAN13CTLB, value); }
    private ToggleSwitchBase _EAN8CTLB;
    public ToggleSwitchBase EAN8CTLB { get => _EAN8CTLB; set => this.RaiseAndSetIfChanged(ref _EAN8CTLB, value); }
    private ToggleSwitchBase _CCAOIVCF;
    public ToggleSwitchBase CCAOIVCF { get => _CCAOIVCF; set => this.RaiseAndSetIfChanged(ref _CCAOIVCF, value); }
    private ToggleSwitchBase _RZDATBOTB;
    public ToggleSwitchBase RZDATBOTB { get => _RZDATBOTB; set => this.RaiseAndSetIfChanged(ref _RZDATBOTB, value); }
    private ToggleSwitchBase _IUDID;
    public ToggleSwitchBase IUDID { get => _IUDID; set => this.RaiseAndSetIfChanged(ref _IUDID, value); }
    private ToggleSwitchBase _UDIFO;
    public ToggleSwitchBase UDIFO { get => _UDIFO; set => this.RaiseAndSetIfChanged(ref _UDIFO, value); }
    private ToggleSwitchBase _UDICO;
    public ToggleSwitchBase UDICO { get => _UDICO; set => this.RaiseAndSetIfChanged(ref _UDICO, value); }
    private ToggleSwitchBase _UDIFDO;
    public ToggleSwitchBase UDIFDO { get => _UDIFDO; set => this.RaiseAndSetIfChanged(ref _UDIFDO, value); }
    #endregion

    #region Option lists
    /// <summary>
    /// The option collections are filled in place by LoadXmlSetting, so the same instances stay.
    /// InitSetting finds the selection in them by Key, which is why they must be loaded first.
    /// </summary>
    private ObservableCollection<KeyValueBase> HIDLCCFS { get; } = new();
    private KeyValueBase _selectHIDLCCF;
    public KeyValueBase SelectHIDLCCF { get => _selectHIDLCCF; set => this.RaiseAndSetIfChanged(ref _selectHIDLCCF, value); }
    private ObservableCollection<KeyValueBase> HIDPLCCFS { get; } = new();
    private KeyValueBase _selectHIDPLCCF;
    public KeyValueBase SelectHIDPLCCF { get => _selectHIDPLCCF; set => this.RaiseAndSetIfChanged(ref _selectHIDPLCCF, value); }
    private ObservableCollection<KeyValueBase> RARSCS { get; } = new();
    private KeyValueBase _selectRARSC;
    public KeyValueBase SelectRARSC { get => _selectRARSC; set => this.RaiseAndSetIfChanged(ref _selectRARSC, value); }
    private ObservableCollection<KeyValueBase> TSUENAS { get; } = new();
    private KeyValueBase _selectTSUENA;
    public KeyValueBase SelectTSUENA { get => _selectTSUENA; set => this.RaiseAndSetIfChanged(ref _selectTSUENA, value); }
    #endregion

    #region Typed values
    /// <summary>
    /// A null byte means an empty box. It is sent as an empty part, so the command still keeps its
    /// separators.
    /// </summary>
    private byte? _ITFCB;
    public byte? ITFCB { get => _ITFCB; set => this.RaiseAndSetIfChanged(ref _ITFCB, value); }
    private byte? _HIDLCCFSValue;
    public byte? HIDLCCFSValue { get => _HIDLCCFSValue; set => this.RaiseAndSetIfChanged(ref _HIDLCCFSValue, value); }
    private byte? _HIDPLCCFSValue;
    public byte? HIDPLCCFSValue { get => _HIDPLCCFSValue; set => this.RaiseAndSetIfChanged(ref _HIDPLCCFSValue, value); }
    private byte? _GBDFASR;
    public byte? GBDFASR { get => _GBDFASR; set => this.RaiseAndSetIfChanged(ref _GBDFASR, value); }
    private byte? _GBDFASRValue2;
    public byte? GBDFASRValue2 { get => _GBDFASRValue2; set => this.RaiseAndSetIfChanged(ref _GBDFASRValue2, value); }
    private byte? _BDACS1;
    public byte? BDACS1 { get => _BDACS1; set => this.RaiseAndSetIfChanged(ref _BDACS1, value); }
    private byte? _BDACS1Replace;
    public byte? BDACS1Replace { get => _BDACS1Replace; set => this.RaiseAndSetIfChanged(ref _BDACS1Replace, value); }
    private byte? _BDACS2;
    public byte? BDACS2 { get => _BDACS2; set => this.RaiseAndSetIfChanged(ref _BDACS2, value); }
    private byte? _BDACS2Replace;
    public byte? BDACS2Replace { get => _BDACS2Replace; set => this.RaiseAndSetIfChanged(ref _BDACS2Replace, value); }
    private byte? _NOCBSB;
    public byte? NOCBSB { get => _NOCBSB; set => this.RaiseAndSetIfChanged(ref _NOCBSB, value); }
    private byte? _SNOCAB;
    public byte? SNOCAB { get => _SNOCAB; set => this.RaiseAndSetIfChanged(ref _SNOCAB, value); }
    private byte? _ICD;
    public byte? ICD { get => _ICD; set => this.RaiseAndSetIfChanged(ref _ICD, value); }
    /// <summary>
    /// The position is kept as typed text and sent unchanged as the second ICD part.
    /// </summary>
    private string _ICDPosition;
    public string ICDPosition { get => _ICDPosition; set => this.RaiseAndSetIfChanged(ref _ICDPosition, value); }
    private byte? _CPRENA1;
    public byte? CPRENA1 { get => _CPRENA1; set => this.RaiseAndSetIfChanged(ref _CPRENA1, value); }
    private byte? _CPRENA2;
    public byte? CPRENA2 { get => _CPRENA2; set => this.RaiseAndSetIfChanged(ref _CPRENA2, value); }
    private byte? _CSUENA1;
    public byte? CSUENA1 { get => _CSUENA1; set => this.RaiseAndSetIfChanged(ref _CSUENA1, value); }
    private byte? _CSUENA2;
    public byte? CSUENA2 { get => _CSUENA2; set => this.RaiseAndSetIfChanged(ref _CSUENA2, value); }
    #endregion

    private readonly XmlDataService XmlDataService;

    /// <summary>
    /// The constructor wires every selection and typed value to the command it sends, so the page
    /// needs no save step of its own.
    /// </summary>
    public PageDriverLicenseCodeViewModel(XmlDataService xmlDataService)
    {
        XmlDataService = xmlDataService;
        // Each change of a value or of one part of a composite value sends the whole command at
        // once. The first emission comes before the screen has set AddOrDeleteCommandItem, so
        // it sends nothing; a null selection sends nothing either.
        this.WhenAnyValue(x => x.SelectHIDLCCF, x => x.HIDLCCFSValue).Subscribe(v =>
        {
            // For example, key "2" with value 10 sends "2|0x0A", and key "2" with an empty value
            // sends "2|".
            if (v.Item1 != null) AddValue(CommandItemType._HIDLCCF, $"{v.Item1.Key}|{Hex(v.Item2)}");
        });
        this.WhenAnyValue(x => x.SelectHIDPLCCF, x => x.HIDPLCCFSValue).Subscribe(v =>
        {
            if (v.Item1 != null) AddValue(CommandItemType._HIDPLCCF, $"{v.Item1.Key}|{Hex(v.Item2)}");
        });
        // AddOption skips a null selection, so a list left without a match sends nothing.
        this.WhenAnyValue(x => x.SelectRARSC).Subscribe(k => AddOption(CommandItemType._RARSC, k));
        this.WhenAnyValue(x => x.SelectTSUENA).Subscribe(k => AddOption(CommandItemType._TSUENA, k));
        // These are single decimal values: 12 sends "12", and a cleared box sends an empty value.
        this.WhenAnyValue(x => x.ITFCB).Subscribe(v => AddValue(CommandItemType._ITFCB, $"{v}"));
        this.WhenAnyValue(x => x.NOCBSB).Subscribe(v => AddValue(CommandItemType._NOCBSB, $"{v}"));
        this.WhenAnyValue(x => x.SNOCAB).Subscribe(v => AddValue(CommandItemType._SNOCAB, $"{v}"));
        // Unlike the other pairs, both parts are decimal: 3 and 10 send "3|10".
        this.WhenAnyValue(x => x.GBDFASR, x => x.GBDFASRValue2).Subscribe(v => AddValue(CommandItemType._GBDFASR, $"{v.Item1}|{v.Item2}"));
        // With BDACS1 = 0x0D and BDACS1Replace = 0x0A and the second pair empty, the value sent is
        // "0x0D|0x0A,|".
        this.WhenAnyValue(x => x.BDACS1, x => x.BDACS1Replace, x => x.BDACS2, x => x.BDACS2Replace)
            .Subscribe(v => AddValue(CommandItemType._BDACS, $"{Hex(v.Item1)}|{Hex(v.Item2)},{Hex(v.Item3)}|{Hex(v.Item4)}"));
        // The byte is sent as hex, and the position as typed, so 0x1E with "5" sends "0x1E|5".
        this.WhenAnyValue(x => x.ICD, x => x.ICDPosition).Subscribe(v => AddValue(CommandItemType._ICD, $"{Hex(v.Item1)}|{v.Item2}"));
        this.WhenAnyValue(x => x.CPRENA1, x => x.CPRENA2).Subscribe(v => AddValue(CommandItemType._CPRENA, $"{Hex(v.Item1)}|{Hex(v.Item2)}"));
        this.WhenAnyValue(x => x.CSUENA1, x => x.CSUENA2).Subscribe(v => AddValue(CommandItemType._CSUENA, $"{Hex(v.Item1)}|{Hex(v.Item2)}"));
    }

    /// <summary>
    /// X2 gives two upper-case hex digits, so 10 becomes "0x0A" and 255 becomes "0xFF". FromHex
    /// reads this form back.
    /// </summary>
    private static string Hex(byte? value) => value.HasValue ? $"0x{value:X2}" : "";

    /// <summary>
    /// Convert.ToByte with base 16 takes the digits with or without "0x", so "0A" and "0x0A" both
    /// give 10. Text that is not hex, or is above FF, throws.
    /// </summary>
    private static byte? FromHex(string? text) => string.IsNullOrEmpty(text) ? null : Convert.ToByte(text, 16);

    /// <summary>
    /// This reads decimal text. Text that is not a number, or is outside 0 to 255, gives null,
    /// which shows an empty box.
    /// </summary>
    private static byte? FromNumber(string? text) => byte.TryParse(text, out var value) ? value : null;

    /// <summary>
    /// Each call replaces the switches and refreshes the lists for the model in device.Link.
    /// </summary>
    public override void LoadXmlSetting(DeviceDetails device)
    {
        // Assigning a new switch object raises a change, so the view binds to the one for this
        // model.
        DMTOENTER = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_DMTOENTER", device.Link);
        GTSC = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_GTSC", device.Link);
        ST29F = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_ST29F", device.Link);
        TOTAB = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_TOTAB", device.Link);
        BBRF = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_BBRF", device.Link);
        RODB = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_RODB", device.Link);
        EAN13CTLB = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_EAN13CTLB", device.Link);
        EAN8CTLB = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_EAN8CTLB", device.Link);
        CCAOIVCF = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_CCAOIVCF", device.Link);
        RZDATBOTB = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_RZDATBOTB", device.Link);
        IUDID = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_IUDID", device.Link);
        UDIFO = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_UDIFO", device.Link);
        UDICO = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_UDICO", device.Link);
        UDIFDO = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_UDIFDO", device.Link);
        // A null list keeps the options already loaded, as on the other pages.
        void Fill(ObservableCollection<KeyValueBase> list, string langId)
        {
            // A model without this setting returns null, and the list keeps what it had. Otherwise
            // the same collection is cleared and refilled.
            var options = XmlDataService.GetCommandForKeyValue(langId, device.Link);
            if (options == null) return;
            list.Clear();
            list.AddRange(options);
        }
        Fill(HIDLCCFS, "ID_STLIST_HIDLCCF");
        Fill(HIDPLCCFS, "ID_STLIST_HIDPLCCF");
        Fill(RARSCS, "ID_STLIST_RARSC");
        Fill(TSUENAS, "ID_STLIST_TSUENA");
    }

    public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
    {
        // Both lists are needed, because each lookup tries the pending commands first and the
        // defaults second.
        if (dcmds == null || cs == null) return;
        // A pending value wins over a default; with neither, a switch is off and a value empty.
        string? Value(CommandItemType type) => (dcmds.FirstOrDefault(a => a.Name == type.ToString())
                                                ?? cs.FirstOrDefault(a => a.Name == type.ToString()))?.Value;
        // For the value "2|0x0A", index 0 gives "2" and index 1 gives "0x0A". A missing part, or a
        // missing command, gives null.
        string? Part(CommandItemType type, int index, char separator = '|') => Value(type)?.Split(separator).ElementAtOrDefault(index);
        void SetChecked(ToggleSwitchBase? switchBase, CommandItemType type)
        {
            if (switchBase is null) return;
            // Convert.ToBoolean takes "True" or "false" in any case. Other text, such as "1",
            // throws.
            switchBase.Checked = Convert.ToBoolean(Value(type) ?? "false");
        }
        SetChecked(DMTOENTER, CommandItemType._DMTOENTER);
        SetChecked(GTSC, CommandItemType._GTSC);
        SetChecked(ST29F, CommandItemType._ST29F);
        SetChecked(TOTAB, CommandItemType._TOTAB);
        SetChecked(BBRF, CommandItemType._BBRF);
        SetChecked(RODB, CommandItemType._RODB);
        SetChecked(EAN13CTLB, CommandItemType._EAN13CTLB);
        SetChecked(EAN8CTLB, CommandItemType._EAN8CTLB);
        SetChecked(CCAOIVCF, CommandItemType._CCAOIVCF);
        SetChecked(RZDATBOTB, CommandItemType._RZDATBOTB);
        SetChecked(IUDID, CommandItemType._IUDID);
        SetChecked(UDIFO, CommandItemType._UDIFO);
        SetChecked(UDICO, CommandItemType._UDICO);
        SetChecked(UDIFDO, CommandItemType._UDIFDO);

        // Each assignment here that changes a value fires its subscription in the constructor, so
        // the loaded value is sent again through AddOrDeleteCommandItem.
        ITFCB = FromNumber(Value(CommandItemType._ITFCB));
        // The selection is set before its byte, so the combined subscription fires once for each
        // part that changes. A key that is not in the list leaves the selection null and sends
        // nothing.
        SelectHIDLCCF = HIDLCCFS.FirstOrDefault(f => f.Key == Part(CommandItemType._HIDLCCF, 0));
        HIDLCCFSValue = FromHex(Part(CommandItemType._HIDLCCF, 1));
        SelectHIDPLCCF = HIDPLCCFS.FirstOrDefault(f => f.Key == Part(CommandItemType._HIDPLCCF, 0));
        HIDPLCCFSValue = FromHex(Part(CommandItemType._HIDPLCCF, 1));
        GBDFASR = FromNumber(Part(CommandItemType._GBDFASR, 0));
        GBDFASRValue2 = FromNumber(Part(CommandItemType._GBDFASR, 1));
        // "a|b,c|d": the first pair replaces a by b, the second c by d.
        var bdacs = Value(CommandItemType._BDACS)?.Split(',');
        // For "0x0D|0x0A,0x09|0x20" this gives 0x0D, 0x0A, 0x09 and 0x20. A missing pair or part
        // leaves its box empty.
        BDACS1 = FromHex(bdacs?.ElementAtOrDefault(0)?.Split('|').ElementAtOrDefault(0));
        BDACS1Replace = FromHex(bdacs?.ElementAtOrDefault(0)?.Split('|').ElementAtOrDefault(1));
        BDACS2 = FromHex(bdacs?.ElementAtOrDefault(1)?.Split('|').ElementAtOrDefault(0));
        BDACS2Replace = FromHex(bdacs?.ElementAtOrDefault(1)?.Split('|').ElementAtOrDefault(1));
        // The whole stored value is the key here, with no parts.
        SelectRARSC = RARSCS.FirstOrDefault(f => f.Key == Value(CommandItemType._RARSC));
        NOCBSB = FromNumber(Value(CommandItemType._NOCBSB));
        SNOCAB = FromNumber(Value(CommandItemType._SNOCAB));
        ICD = FromHex(Part(CommandItemType._ICD, 0));
        // The second ICD part is kept as text and not parsed.
        ICDPosition = Part(CommandItemType._ICD, 1);
        CPRENA1 = FromHex(Part(CommandItemType._CPRENA, 0));
        CPRENA2 = FromHex(Part(CommandItemType._CPRENA, 1));
        CSUENA1 = FromHex(Part(CommandItemType._CSUENA, 0));
        CSUENA2 = FromHex(Part(CommandItemType._CSUENA, 1));
        SelectTSUENA = TSUENAS.FirstOrDefault(f => f.Key == Value(CommandItemType._TSUENA));
    }

    /// <summary>
    /// Value and Description are the same text. Nothing is sent while AddOrDeleteCommandItem is
    /// null.
    /// </summary>
    private void AddValue(CommandItemType type, string value) =>
        AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = type.ToString(), Value = value, Description = value });

    private void AddOption(CommandItemType type, KeyValueBase? keyValue)
    {
        if (keyValue == null) return;
        // The key is sent as the value, and its label as the description.
        AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = type.ToString(), Value = keyValue.Key, Description = keyValue.Value });
    }

    /// <summary>
    /// The toolkit generates a TS_CheckedDMTOENTERCommand property from each of these methods. Each
    /// command hands its ToggleSwitchBase, with the matching command type, to AddSwitch.
    /// </summary>
    [RelayCommand]
    void TS_CheckedDMTOENTER(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._DMTOENTER);

    [RelayCommand]
    void TS_CheckedGTSC(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._GTSC);

    [RelayCommand]
    void TS_CheckedST29F(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._ST29F);

    [RelayCommand]
    void TS_CheckedTOTAB(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._TOTAB);

    [RelayCommand]
    void TS_CheckedBBRF(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._BBRF);

    [RelayCommand]
    void TS_CheckedRODB(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._RODB);

    [RelayCommand]
    void TS_CheckedEAN13CTLB(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._EAN13CTLB);

    [RelayCommand]
    void TS_CheckedEAN8CTLB(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._EAN8CTLB);

    [RelayCommand]
    void TS_CheckedCCAOIVCF(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._CCAOIVCF);

    [RelayCommand]
    void TS_CheckedRZDATBOTB(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._RZDATBOTB);

    [RelayCommand]
    void TS_CheckedIUDID(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._IUDID);

    [RelayCommand]
    void TS_CheckedUDIFO(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._UDIFO);

    [RelayCommand]
    void TS_CheckedUDICO(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._UDICO);

    /// <summary>
    /// This is the last switch, with the same pattern as the ones above.
    /// </summary>
    [RelayCommand]
    void TS_CheckedUDIFDO(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._UDIFDO);
}
