using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.Input;
using BradeRia.Helpers;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using ReactiveUI;

namespace BradeRia.ViewModels.Pages;

/// <summary>
/// The OCR page: passport, French and Chinese identity, and ISBN reading, each with its inverse.
/// </summary>
public partial class PageOCRViewModel : PageViewModelBase
{
    /// <summary>
    /// The switches stay null until LoadXmlSetting runs, and InitSetting skips null ones.
    /// </summary>
    private ToggleSwitchBase _PASENA;
    public ToggleSwitchBase PASENA
    {
        get => _PASENA;
        set => this.RaiseAndSetIfChanged(ref _PASENA, value);
    }

    private ToggleSwitchBase _PASINV;
    public ToggleSwitchBase PASINV
    {
        get => _PASINV;
        set => this.RaiseAndSetIfChanged(ref _PASINV, value);
    }

    private ToggleSwitchBase _PASANA;
    public ToggleSwitchBase PASANA
    {
        get => _PASANA;
        set => this.RaiseAndSetIfChanged(ref _PASANA, value);
    }

    private ToggleSwitchBase _PASANAINV;
    public ToggleSwitchBase PASANAINV
    {
        get => _PASANAINV;
        set => this.RaiseAndSetIfChanged(ref _PASANAINV, value);
    }

    private ToggleSwitchBase _RPFENA;
    public ToggleSwitchBase RPFENA
    {
        get => _RPFENA;
        set => this.RaiseAndSetIfChanged(ref _RPFENA, value);
    }

    private ToggleSwitchBase _RPFINV;
    public ToggleSwitchBase RPFINV
    {
        get => _RPFINV;
        set => this.RaiseAndSetIfChanged(ref _RPFINV, value);
    }

    private ToggleSwitchBase _RMEENA;
    public ToggleSwitchBase RMEENA
    {
        get => _RMEENA;
        set => this.RaiseAndSetIfChanged(ref _RMEENA, value);
    }

    private ToggleSwitchBase _RMEINV;
    public ToggleSwitchBase RMEINV
    {
        get => _RMEINV;
        set => this.RaiseAndSetIfChanged(ref _RMEINV, value);
    }

    private ToggleSwitchBase _RISBNENA;
    public ToggleSwitchBase RISBNENA
    {
        get => _RISBNENA;
        set => this.RaiseAndSetIfChanged(ref _RISBNENA, value);
    }

    private ToggleSwitchBase _RISBNINV;
    public ToggleSwitchBase RISBNINV
    {
        get => _RISBNINV;
        set => this.RaiseAndSetIfChanged(ref _RISBNINV, value);
    }

    private readonly XmlDataService XmlDataService;

    /// <summary>
    /// This page has no value subscriptions. Switch changes are sent only through the TS_Checked
    /// commands.
    /// </summary>
    public PageOCRViewModel(XmlDataService xmlDataService)
    {
        XmlDataService = xmlDataService;
    }

    public override void LoadXmlSetting(DeviceDetails device)
    {
        // Each switch is read for this device's Link. Running this again replaces the switch
        // objects, so InitSetting has to run afterwards to set their state.
        PASENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_PASENA", device.Link);
        PASINV = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_PASINV", device.Link);
        PASANA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_PASANA", device.Link);
        PASANAINV = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_PASANAINV", device.Link);
        RPFENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_RPFENA", device.Link);
        RPFINV = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_RPFINV", device.Link);
        RMEENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_RMEENA", device.Link);
        RMEINV = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_RMEINV", device.Link);
        RISBNENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_RISBNENA", device.Link);
        RISBNINV = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_RISBNINV", device.Link);
    }

    public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
    {
        // If either list is null, the switches keep whatever state they already have.
        if (dcmds == null || cs == null) return;
        // A device setting wins over a default; with neither, the switch is off.
        void SetChecked(ToggleSwitchBase? switchBase, CommandItemType type)
        {
            if (switchBase is null) return;
            // Items are matched by the enum member name, such as "_PASENA". Stored text other than
            // "true" or "false", in any case, throws FormatException.
            switchBase.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == type.ToString())
                                                    ?? cs.FirstOrDefault(a => a.Name == type.ToString()))?.Value ?? "false");
        }
        SetChecked(PASENA, CommandItemType._PASENA);
        SetChecked(PASINV, CommandItemType._PASINV);
        SetChecked(PASANA, CommandItemType._PASANA);
        SetChecked(PASANAINV, CommandItemType._PASANAINV);
        SetChecked(RPFENA, CommandItemType._RPFENA);
        SetChecked(RPFINV, CommandItemType._RPFINV);
        SetChecked(RMEENA, CommandItemType._RMEENA);
        SetChecked(RMEINV, CommandItemType._RMEINV);
        SetChecked(RISBNENA, CommandItemType._RISBNENA);
        SetChecked(RISBNINV, CommandItemType._RISBNINV);
    }

    /// <summary>
    /// RelayCommand generates TS_CheckedPASENACommand, and the view passes in the switch that
    /// changed.
    /// </summary>
    [RelayCommand]
    void TS_CheckedPASENA(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._PASENA);

    [RelayCommand]
    void TS_CheckedPASINV(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._PASINV);

    [RelayCommand]
    void TS_CheckedPASANA(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._PASANA);

    [RelayCommand]
    void TS_CheckedPASANAINV(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._PASANAINV);

    [RelayCommand]
    void TS_CheckedRPFENA(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._RPFENA);

    [RelayCommand]
    void TS_CheckedRPFINV(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._RPFINV);

    [RelayCommand]
    void TS_CheckedRMEENA(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._RMEENA);

    [RelayCommand]
    void TS_CheckedRMEINV(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._RMEINV);

    [RelayCommand]
    void TS_CheckedRISBNENA(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._RISBNENA);

    [RelayCommand]
    void TS_CheckedRISBNINV(ToggleSwitchBase? switchBase) => AddSwitch(switchBase, CommandItemType._RISBNINV);
}
