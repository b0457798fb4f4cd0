/*
 * Backs a settings page of on/off switches and one drop-down choice, each tied to a named device
 * command. LoadXmlSetting builds the switch objects and the choice list from XML entries for the
 * device's link. InitSetting then sets their states from two command lists, preferring the first
 * list over the second. Each user change goes out through a relay command or, for the drop-down, a
 * reactive subscription; either way a CommandItem with a text value and a description is handed to
 * AddOrDeleteCommandItem. LoadXmlSetting must run before InitSetting, because InitSetting skips
 * switches that are still null and picks its selection from the loaded list.
 */
using CommunityToolkit.Mvvm.Input;
using DynamicData;
using BradeRia.Helpers;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using ReactiveUI;
using System.Collections.ObjectModel;
using System.Reactive.Linq;

namespace BradeRia.ViewModels.Pages;

public partial class PageEANCodesViewModel : PageViewModelBase
{
    /// <summary>
    /// Each switch property raises change notification only when the object reference changes, so
    /// the view rebinds when LoadXmlSetting replaces a switch; changes to Checked inside the same
    /// object are not announced from here.
    /// </summary>
    public ToggleSwitchBase? E13ENA
    {
        get => _E13ENA;
        set => this.RaiseAndSetIfChanged(ref _E13ENA, value);
    }
    public ToggleSwitchBase? E13AD2
    {
        get => _E13AD2;
        set => this.RaiseAndSetIfChanged(ref _E13AD2, value);
    }
    /// <summary>
    /// MHE13AD2 and MHE13AD5 load the same XML entry and report under the same command name,
    /// _MHE13AD2OF5. MHEA8AD2 and MHEA8AD5 share _MHEA8AD2OF5 in the same way.
    /// </summary>
    public ToggleSwitchBase? MHE13AD2
    {
        get => _MHE13AD2;
        set => this.RaiseAndSetIfChanged(ref _MHE13AD2, value);
    }
    public ToggleSwitchBase? E13AD5
    {
        get => _E13AD5;
        set => this.RaiseAndSetIfChanged(ref _E13AD5, value);
    }
    public ToggleSwitchBase? MHE13AD5
    {
        get => _MHE13AD5;
        set => this.RaiseAndSetIfChanged(ref _MHE13AD5, value);
    }
    public ToggleSwitchBase? EA8ENA
    {
        get => _EA8ENA;
        set => this.RaiseAndSetIfChanged(ref _EA8ENA, value);
    }
    public ToggleSwitchBase? EA8AD2
    {
        get => _EA8AD2;
        set => this.RaiseAndSetIfChanged(ref _EA8AD2, value);
    }
    public ToggleSwitchBase? MHEA8AD2
    {
        get => _MHEA8AD2;
        set => this.RaiseAndSetIfChanged(ref _MHEA8AD2, value);
    }
    public ToggleSwitchBase? EA8AD5
    {
        get => _EA8AD5;
        set => this.RaiseAndSetIfChanged(ref _EA8AD5, value);
    }
    public ToggleSwitchBase? MHEA8AD5
    {
        get => _MHEA8AD5;
        set => this.RaiseAndSetIfChanged(ref _MHEA8AD5, value);
    }
    public ToggleSwitchBase? EA8EXP
    {
        get => _EA8EXP;
        set => this.RaiseAndSetIfChanged(ref _EA8EXP, value);
    }
    public ToggleSwitchBase? ISBENA
    {
        get => _ISBENA;
        set => this.RaiseAndSetIfChanged(ref _ISBENA, value);
    }
    /// <summary>
    /// Choices for SelectISBT10, filled by LoadXmlSetting. The collection is created once, and
    /// afterwards only its contents are replaced.
    /// </summary>
    private ObservableCollection<KeyValueBase> ISBT10S { get; } = new ObservableCollection<KeyValueBase>();
    /// <summary>
    /// Setting this, whether from the view or from InitSetting, reaches DoSelectISBT10 through the
    /// subscription made in the constructor.
    /// </summary>
    public KeyValueBase? SelectISBT10
    {
        get => _selectISBT10;
        set => this.RaiseAndSetIfChanged(ref _selectISBT10, value);
    }
    public ToggleSwitchBase? ISSENA
    {
        get => _ISSENA;
        set => this.RaiseAndSetIfChanged(ref _ISSENA, value);
    }

    private ToggleSwitchBase? _E13ENA;
    private ToggleSwitchBase? _E13AD2;
    private ToggleSwitchBase? _MHE13AD2;
    private ToggleSwitchBase? _E13AD5;
    private ToggleSwitchBase? _MHE13AD5;
    private ToggleSwitchBase? _EA8ENA;
    private ToggleSwitchBase? _EA8AD2;
    private ToggleSwitchBase? _MHEA8AD2;
    private ToggleSwitchBase? _EA8AD5;
    private ToggleSwitchBase? _MHEA8AD5;
    private ToggleSwitchBase? _EA8EXP;
    private ToggleSwitchBase? _ISBENA;
    private KeyValueBase? _selectISBT10;
    private ToggleSwitchBase? _ISSENA;

    /// <summary>
    /// Supplies the switch objects and choice lists; it is given by the constructor and used only
    /// by LoadXmlSetting.
    /// </summary>
    private readonly XmlDataService XmlDataService;

    public PageEANCodesViewModel(XmlDataService xmlDataService)
    {
        XmlDataService = xmlDataService;
        // WhenAnyValue emits the current value on subscribe, which is still null here, and
        // DoSelectISBT10 ignores null. Later changes are delivered on the UI scheduler, so the
        // command item can be sent after the setter has already returned.
        this.WhenAnyValue(x => x.SelectISBT10)
            .ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(DoSelectISBT10);
    }

    public override void LoadXmlSetting(DeviceDetails device)
    {
        // Each call replaces the switch object, and any Checked state stays on the old object, so
        // InitSetting has to run again after a reload.
        E13ENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_E13ENA", device.Link);
        E13AD2 = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_E13AD2", device.Link);
        MHE13AD2 = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_MHE13AD2OF5", device.Link);
        E13AD5 = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_E13AD5", device.Link);
        MHE13AD5 = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_MHE13AD2OF5", device.Link);
        EA8ENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_EA8ENA", device.Link);
        EA8AD2 = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_EA8AD2", device.Link);
        MHEA8AD2 = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_MHEA8AD2OF5", device.Link);
        EA8AD5 = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_EA8AD5", device.Link);
        MHEA8AD5 = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_MHEA8AD2OF5", device.Link);
        EA8EXP = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_EA8EXP", device.Link);
        ISBENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_ISBENA", device.Link);
        var iSBT10s = XmlDataService.GetCommandForKeyValue("ID_STLIST_ISBT10", device.Link);
        // When no list comes back, the old choices are kept rather than cleared, and SelectISBT10
        // is left as it was.
        if (iSBT10s != null)
        {
            ISBT10S.Clear();
            ISBT10S.AddRange(iSBT10s);
        }
        ISSENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_ISSENA", device.Link);
    }

    public override void InitSetting(IEnumerable<CommandItem>? dcmds, IEnumerable<CommandItem>? cs)
    {
        // Returns without changes if either list is null. An empty list is accepted and simply
        // falls through to the other list or to the default.
        if (dcmds == null || cs == null) return;
        // Lookup order for each switch is the first matching name in dcmds, then in cs, then
        // "false". Example: dcmds holds _E13ENA = "True" and cs holds "False", so Checked becomes
        // true; with neither present it becomes false. A dcmds entry whose Value is null also
        // falls through to cs. Convert.ToBoolean accepts "true" or "false" in any case and throws
        // FormatException for other text such as "1".
        if (E13ENA != null) E13ENA.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._E13ENA.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._E13ENA.ToString())?.Value ?? "false");
        if (E13AD2 != null) E13AD2.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._E13AD2.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._E13AD2.ToString())?.Value ?? "false");
        if (MHE13AD2 != null) MHE13AD2.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._MHE13AD2OF5.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._MHE13AD2OF5.ToString())?.Value ?? "false");
        if (E13AD5 != null) E13AD5.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._E13AD5.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._E13AD5.ToString())?.Value ?? "false");
        if (MHE13AD5 != null) MHE13AD5.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._MHE13AD2OF5.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._MHE13AD2OF5.ToString())?.Value ?? "false");
        if (EA8ENA != null) EA8ENA.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._EA8ENA.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._EA8ENA.ToString())?.Value ?? "false");
        if (EA8AD2 != null) EA8AD2.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._EA8AD2.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._EA8AD2.ToString())?.Value ?? "false");
        if (MHEA8AD2 != null) MHEA8AD2.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._MHEA8AD2OF5.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._MHEA8AD2OF5.ToString())?.Value ?? "false");
        if (EA8AD5 != null) EA8AD5.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._EA8AD5.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._EA8AD5.ToString())?.Value ?? "false");
        if (MHEA8AD5 != null) MHEA8AD5.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._MHEA8AD2OF5.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._MHEA8AD2OF5.ToString())?.Value ?? "false");
        if (EA8EXP != null) EA8EXP.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._EA8EXP.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._EA8EXP.ToString())?.Value ?? "false");
        if (ISBENA != null) ISBENA.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._ISBENA.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._ISBENA.ToString())?.Value ?? "false");
        // The selection is the first choice whose Key equals an _ISBT10 value in dcmds, otherwise
        // one in cs, otherwise null. Assigning it fires DoSelectISBT10, so a non-null match also
        // sends a command item. The switch assignments above call no handler in this class.
        SelectISBT10 = ISBT10S?.FirstOrDefault(f => dcmds.Any(a => a.Name == CommandItemType._ISBT10.ToString() && a.Value == f.Key)) ?? ISBT10S?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._ISBT10.ToString() && a.Value == f.Key));
        if (ISSENA != null) ISSENA.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._ISSENA.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._ISSENA.ToString())?.Value ?? "false");
    }

    /// <summary>
    /// RelayCommand generates TS_CheckedE13ENACommand for the view to bind. Value is the bool
    /// formatted as "True" or "False", which Convert.ToBoolean in InitSetting reads back.
    /// Description takes the switch's on or off text. If AddOrDeleteCommandItem is unset, nothing
    /// is sent.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedE13ENA(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem()
        {
            Name = CommandItemType._E13ENA.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
    [RelayCommand]
    private void TS_CheckedE13AD2(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) return;
        // Turning E13AD2 off also unchecks MHE13AD5. This only sets the property; this method
        // sends no command item for that switch. Turning E13AD2 on leaves other switches alone.
        if (!switchBase.Checked && MHE13AD5 != null) MHE13AD5.Checked = false;
        AddOrDeleteCommandItem?.Invoke(new CommandItem()
        {
            Name = CommandItemType._E13AD2.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
    [RelayCommand]
    private void TS_CheckedMHE13AD2(ToggleSwitchBase switchBase)
    {
        // Reports under _MHE13AD2OF5, the name that TS_CheckedMHE13AD5 also uses.
        if (switchBase == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem()
        {
            Name = CommandItemType._MHE13AD2OF5.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
    [RelayCommand]
    private void TS_CheckedE13AD5(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) return;
        // Same coupling as for E13AD2: switching E13AD5 off unchecks MHE13AD5 without sending its
        // command here.
        if (!switchBase.Checked && MHE13AD5 != null) MHE13AD5.Checked = false;
        AddOrDeleteCommandItem?.Invoke(new CommandItem()
        {
            Name = CommandItemType._E13AD5.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
    [RelayCommand]
    private void TS_CheckedMHE13AD5(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) return;
        // Writes the same command name as TS_CheckedMHE13AD2, so the last of the two switches
        // toggled decides what is sent for _MHE13AD2OF5.
        AddOrDeleteCommandItem?.Invoke(new CommandItem()
        {
            Name = CommandItemType._MHE13AD2OF5.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
    [RelayCommand]
    private void TS_CheckedEA8ENA(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem()
        {
            Name = CommandItemType._EA8ENA.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
    [RelayCommand]
    private void TS_CheckedEA8AD2(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) return;
        // Switching EA8AD2 off unchecks MHEA8AD5, mirroring the E13 handlers; only the property
        // changes, and no item is sent for MHEA8AD5.
        if (!switchBase.Checked && MHEA8AD5 != null) MHEA8AD5.Checked = false;
        AddOrDeleteCommandItem?.Invoke(new CommandItem()
        {
            Name = CommandItemType._EA8AD2.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
    [RelayCommand]
    private void TS_CheckedMHEA8AD2(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem()
        {
            Name = CommandItemType._MHEA8AD2OF5.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
    [RelayCommand]
    private void TS_CheckedEA8AD5(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) return;
        // Same coupling as EA8AD2: switching EA8AD5 off unchecks MHEA8AD5.
        if (!switchBase.Checked && MHEA8AD5 != null) MHEA8AD5.Checked = false;
        AddOrDeleteCommandItem?.Invoke(new CommandItem()
        {
            Name = CommandItemType._EA8AD5.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
    [RelayCommand]
    private void TS_CheckedMHEA8AD5(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) return;
        // Shares _MHEA8AD2OF5 with TS_CheckedMHEA8AD2, so both switches write one command.
        AddOrDeleteCommandItem?.Invoke(new CommandItem()
        {
            Name = CommandItemType._MHEA8AD2OF5.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
    [RelayCommand]
    private void TS_CheckedEA8EXP(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem()
        {
            Name = CommandItemType._EA8EXP.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
    [RelayCommand]
    private void TS_CheckedISBENA(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem()
        {
            Name = CommandItemType._ISBENA.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
    /// <summary>
    /// Receives every SelectISBT10 change from the constructor's subscription. A null value sends
    /// nothing; this covers the initial emission and a failed match in InitSetting. The choice's
    /// Key is sent as the value and its display text as the description.
    /// </summary>
    private void DoSelectISBT10(KeyValueBase keyValue)
    {
        if (keyValue == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem()
        {
            Name = CommandItemType._ISBT10.ToString(),
            Value = keyValue.Key,
            Description = keyValue.Value
        });
    }
    /// <summary>
    /// Sends the state of ISSENA like the other switches; no other switch is coupled to it.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedISSENA(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem()
        {
            Name = CommandItemType._ISSENA.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
}
