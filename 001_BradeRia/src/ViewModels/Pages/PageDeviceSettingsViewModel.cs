/*
 * Exposes one device's settings page: LoadXmlSetting fills the option lists and toggle switches
 * from XmlDataService for the device's Link, and InitSetting then selects current values from two
 * command lists. Every non-null change to a Select* property, and every toggle command, is
 * reported as a CommandItem through AddOrDeleteCommandItem when that handler is set. The order
 * matters: InitSetting matches stored values against the collections and switches that
 * LoadXmlSetting filled, so calling it first finds nothing. Because InitSetting assigns the
 * Select* properties, the constructor's subscriptions also report those initial values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using CommunityToolkit.Mvvm.Input;
using DynamicData;
using BradeRia.Helpers;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using ReactiveUI;

namespace BradeRia.ViewModels.Pages;

public partial class PageDeviceSettingsViewModel : PageViewModelBase
{
    #region [PropertyChanged]

    private bool _isWirelessDevice;
    private bool _is8208;
    private ToggleSwitchBase? _PWBENA;
    private ToggleSwitchBase? _GRBENA;
    private ToggleSwitchBase? _GRVENA;
    private KeyValueBase? _selectGRBVOL;
    private KeyValueBase? _selectGRBVLL;
    private KeyValueBase? _selectFILLLIGHT;
    private KeyValueBase? _selectFILLLIGHTCOLOR;
    private KeyValueBase? _selectAMLENA;
    private KeyValueBase? _selectHANGTIME;

    /// <summary>
    /// Set only by LoadXmlSetting, from the device's Type and Name.
    /// </summary>
    public bool IsWirelessDevice
    {
        get => _isWirelessDevice;
        set => this.RaiseAndSetIfChanged(ref _isWirelessDevice, value);
    }
    public bool Is8208
    {
        get => _is8208;
        set => this.RaiseAndSetIfChanged(ref _is8208, value);
    }
    /// <summary>
    /// Holds whatever XmlDataService returns, which may be null. InitSetting skips a null switch
    /// and the TS_Checked handlers ignore one.
    /// </summary>
    public ToggleSwitchBase? PWBENA
    {
        get => _PWBENA;
        set => this.RaiseAndSetIfChanged(ref _PWBENA, value);
    }
    public ToggleSwitchBase? GRBENA
    {
        get => _GRBENA;
        set => this.RaiseAndSetIfChanged(ref _GRBENA, value);
    }
    public ToggleSwitchBase? GRVENA
    {
        get => _GRVENA;
        set => this.RaiseAndSetIfChanged(ref _GRVENA, value);
    }

    /// <summary>
    /// Each Select* property is watched in the constructor, so assigning a non-null entry, from the
    /// view or from InitSetting, sends a CommandItem.
    /// </summary>
    public KeyValueBase? SelectGRBVOL
    {
        get => _selectGRBVOL;
        set => this.RaiseAndSetIfChanged(ref _selectGRBVOL, value);
    }
    public KeyValueBase? SelectGRBVLL
    {
        get => _selectGRBVLL;
        set => this.RaiseAndSetIfChanged(ref _selectGRBVLL, value);
    }
    public KeyValueBase? SelectFILLLIGHT
    {
        get => _selectFILLLIGHT;
        set => this.RaiseAndSetIfChanged(ref _selectFILLLIGHT, value);
    }
    public KeyValueBase? SelectFILLLIGHTCOLOR
    {
        get => _selectFILLLIGHTCOLOR;
        set => this.RaiseAndSetIfChanged(ref _selectFILLLIGHTCOLOR, value);
    }
    public KeyValueBase? SelectAMLENA
    {
        get => _selectAMLENA;
        set => this.RaiseAndSetIfChanged(ref _selectAMLENA, value);

    }
    public KeyValueBase? SelectHANGTIME
    {
        get => _selectHANGTIME;
        set => this.RaiseAndSetIfChanged(ref _selectHANGTIME, value);

    }
    public bool HasVibration
    {
        get => _hasVibration;
        set => this.RaiseAndSetIfChanged(ref _hasVibration, value);
    }

    #endregion

    #region [ObservableCollection]

    /// <summary>
    /// Option lists for the Select* properties. LoadXmlSetting replaces their contents and
    /// InitSetting searches them by Key to turn a stored value into an entry.
    /// </summary>
    private ObservableCollection<KeyValueBase> GRBVOLS { get; } = new();
    private ObservableCollection<KeyValueBase> GRBVLLS { get; } = new();
    private ObservableCollection<KeyValueBase> FILLLIGHTS { get; } = new();
    private ObservableCollection<KeyValueBase> FILLLIGHTCOLORS { get; } = new();
    private ObservableCollection<KeyValueBase> AMLENAS { get; } = new();
    /// <summary>
    /// Stays true until LoadXmlSetting reads the device's VibrationFunction.
    /// </summary>
    private bool _hasVibration = true;
    private ObservableCollection<KeyValueBase> HANGTIMES { get; } = new();

    #endregion

    private readonly XmlDataService XmlDataService; 

    public PageDeviceSettingsViewModel(
        XmlDataService xmlDataService
        ) 
    {
        XmlDataService = xmlDataService;

        // WhenAnyValue emits the current value at subscription, which is null here and is dropped
        // by the handler's guard. ObserveOn runs each handler on the UI scheduler.
        this.WhenAnyValue(x => x.SelectGRBVOL)
            .ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(DoSelectGRBVOL);

        this.WhenAnyValue(x => x.SelectGRBVLL)
            .ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(DoSelectGRBVLL);
        this.WhenAnyValue(x => x.SelectFILLLIGHT)
            .ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(DoSelectFILLLIGHT);
        this.WhenAnyValue(x => x.SelectFILLLIGHTCOLOR)
            .ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(DoSelectFILLLIGHTCOLOR);
        this.WhenAnyValue(x => x.SelectAMLENA)
            .ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(DoSelectAMLENA);
        this.WhenAnyValue(x => x.SelectHANGTIME)
            .ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(DoSelectHANGTIME);
    }

    /// <summary>
    /// The toggles are assigned directly, but each list is replaced only when the service returns
    /// non-null. On null, the list keeps the previous device's entries.
    /// </summary>
    public override void LoadXmlSetting(DeviceDetails device)
    {
        // The comparison is exact and case-sensitive, so "true" or null gives false.
        if (device.VibrationFunction == "True")
        {
            HasVibration = true;
        }
        else
        {
            HasVibration = false;
        }

        PWBENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_PWBENA", device.Link);
        GRBENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_GRBENA", device.Link);

        var grbvols = XmlDataService.GetCommandForKeyValue("ID_STLIST_GRBVOL", device.Link);
        // Clear before AddRange so a reload does not append to the entries already there.
        if (grbvols != null)
        {
            GRBVOLS.Clear();
            GRBVOLS.AddRange(grbvols);
        }

        var grbvlls = XmlDataService.GetCommandForKeyValue("ID_STLIST_GRBVLL", device.Link);
        if (grbvlls != null)
        {
            GRBVLLS.Clear();
            GRBVLLS.AddRange(grbvlls);
        }

        var filllights = XmlDataService.GetCommandForKeyValue("ID_STLIST_FILLLIGHT", device.Link);
        if (filllights != null)
        {
            FILLLIGHTS.Clear();
            FILLLIGHTS.AddRange(filllights);
        }

        var filllightcolors = XmlDataService.GetCommandForKeyValue("ID_STLIST_FILLLIGHTCOLOR", device.Link);
        if (filllightcolors != null)
        {
            FILLLIGHTCOLORS.Clear();
            FILLLIGHTCOLORS.AddRange(filllightcolors);
        }

        var amlenas = XmlDataService.GetCommandForKeyValue("ID_STLIST_AMLENA", device.Link);
        if (amlenas != null)
        {
            AMLENAS.Clear();
            AMLENAS.AddRange(amlenas);
        }

        GRVENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_GRVENA", device.Link);

        var hangtimes = XmlDataService.GetCommandForKeyValue("ID_STLIST_HANGTIME", device.Link);
        if (hangtimes != null)
        {
            HANGTIMES.Clear();
            HANGTIMES.AddRange(hangtimes);
        }

        // Any Type other than exactly "Wired", null included, counts as wireless.
        if (device.Type == "Wired")
        {
            IsWirelessDevice = false;
        }
        else
        {
            IsWirelessDevice = true;
        }

        // Name must be non-null here, since Contains is called on it directly.
        if (device.Name.Contains("8208"))
        {
            Is8208 = true;
        }
        else
        {
            Is8208 = false;
        }
    }

    /// <summary>
    /// Both lists must be non-null or nothing is set. Values in dcmds take precedence over those in
    /// cs.
    /// </summary>
    public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
    {
        if (dcmds == null || cs == null) return;

        // If dcmds has no item with this name, or its Value is null, cs is tried, then "false".
        // For example, no entry in dcmds and "True" in cs gives Checked = true. A value other than
        // true or false, ignoring case, makes Convert.ToBoolean throw FormatException.
        if (PWBENA != null) PWBENA.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._PWBENA.ToString())?.Value ?? 
            cs.FirstOrDefault(a => a.Name == CommandItemType._PWBENA.ToString())?.Value ?? "false");
        if (GRBENA != null) GRBENA.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._GRBENA.ToString())?.Value ?? 
            cs.FirstOrDefault(a => a.Name == CommandItemType._GRBENA.ToString())?.Value ?? "false");
        if (GRVENA != null) GRVENA.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._GRVENA.ToString())?.Value ?? 
            cs.FirstOrDefault(a => a.Name == CommandItemType._GRVENA.ToString())?.Value ?? "false");

        // Returns the first list entry whose Key equals the value of any item with this name, so
        // list order decides between several matches. If nothing in dcmds matches, cs is searched.
        // If neither matches, the result is null and no command is sent.
        SelectGRBVOL = GRBVOLS?.FirstOrDefault(f => dcmds.Any(a => a.Name == CommandItemType._GRBVOL.ToString() && a.Value == f.Key))
                        ?? GRBVOLS?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._GRBVOL.ToString() && a.Value == f.Key));
        SelectGRBVLL = GRBVLLS?.FirstOrDefault(f => dcmds.Any(a => a.Name == CommandItemType._GRBVLL.ToString() && a.Value == f.Key))
                        ?? GRBVLLS?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._GRBVLL.ToString() && a.Value == f.Key));
        SelectFILLLIGHT = FILLLIGHTS?.FirstOrDefault(f => dcmds.Any(a => a.Name == CommandItemType._FILLLIGHT.ToString() && a.Value == f.Key))
                        ?? FILLLIGHTS?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._FILLLIGHT.ToString() && a.Value == f.Key));
        SelectFILLLIGHTCOLOR = FILLLIGHTCOLORS?.FirstOrDefault(f => dcmds.Any(a => a.Name == CommandItemType._FILLLIGHTCOLOR.ToString() && a.Value == f.Key))
                        ?? FILLLIGHTCOLORS?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._FILLLIGHTCOLOR.ToString() && a.Value == f.Key));
        SelectAMLENA = AMLENAS?.FirstOrDefault(f => dcmds.Any(a => a.Name == CommandItemType._AMLENA.ToString() && a.Value == f.Key))
                        ?? AMLENAS?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._AMLENA.ToString() && a.Value == f.Key));
        SelectHANGTIME = HANGTIMES?.FirstOrDefault(f => dcmds.Any(a => a.Name == CommandItemType._HANGTIME.ToString() && a.Value == f.Key))
                        ?? HANGTIMES?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._HANGTIME.ToString() && a.Value == f.Key));
    }

    /// <summary>
    /// Ignores null, which arrives at subscription and when InitSetting finds no match. Otherwise
    /// it reports the entry's Key as the command value and its Value as the readable description.
    /// </summary>
    private void DoSelectHANGTIME(KeyValueBase? keyValue)
    {
        if (keyValue == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._HANGTIME.ToString(),
            Value = keyValue.Key,
            Description = keyValue.Value
        });
    }

    private void DoSelectAMLENA(KeyValueBase? keyValue)
    {
        if (keyValue == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._AMLENA.ToString(),
            Value = keyValue.Key,
            Description = keyValue.Value
        });
    }

    private void DoSelectFILLLIGHTCOLOR(KeyValueBase? keyValue)
    {
        if (keyValue == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._FILLLIGHTCOLOR.ToString(),
            Value = keyValue.Key,
            Description = keyValue.Value
        });
    }

    private void DoSelectFILLLIGHT(KeyValueBase? keyValue)
    {
        if (keyValue == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._FILLLIGHT.ToString(),
            Value = keyValue.Key,
            Description = keyValue.Value
        });
    }

    private void DoSelectGRBVLL(KeyValueBase? keyValue)
    {
        if (keyValue == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._GRBVLL.ToString(),
            Value = keyValue.Key,
            Description = keyValue.Value
        });
    }

    /// <summary>
    /// Same pattern as the other Select* handlers, only with the _GRBVOL command name.
    /// </summary>
    private void DoSelectGRBVOL(KeyValueBase? keyValue)
    {
        if (keyValue == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._GRBVOL.ToString(),
            Value = keyValue.Key,
            Description = keyValue.Value
        });
    }

    /// <summary>
    /// [RelayCommand] generates TS_CheckedPWBENACommand from this method for the view to bind, with
    /// the switch as parameter.
    /// </summary>
    [RelayCommand] 
    private void TS_CheckedPWBENA(ToggleSwitchBase? switchBase)
    {
        if (switchBase == null) return;
        // The bool formats as "True" or "False", which Convert.ToBoolean in InitSetting reads
        // back. The description is the switch's OnText or OffText to match the state.
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._PWBENA.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }

    [RelayCommand]
    private void TS_CheckedGRBENA(ToggleSwitchBase? switchBase)
    {
        if (switchBase == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._GRBENA.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }

    /// <summary>
    /// Same as the other two toggle handlers, with the _GRVENA command name.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedGRVENA(ToggleSwitchBase? switchBase)
    {
        if (switchBase == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._GRVENA.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
}
