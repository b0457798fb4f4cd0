/*
 * Backs a settings page with four on/off toggles and four pick lists for the I25, M25, L25 and S25
 * options of a device. LoadXmlSetting fills the toggles and option lists from XmlDataService by
 * setting ID and the device's Link. InitSetting then restores their state from two command lists,
 * preferring the first and falling back to the second. Each user change, whether from a toggle
 * command or a new selection seen by the subscriptions set up in the constructor, becomes a
 * CommandItem passed to AddOrDeleteCommandItem when that delegate is set. LoadXmlSetting has to
 * run first, because restoring matches against what loading filled in.
 */
using CommunityToolkit.Mvvm.Input;
using DynamicData;
using BradeRia.Helpers;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;

namespace BradeRia.ViewModels.Pages;

public partial class Page2Of5CodesViewModel : PageViewModelBase
{
    /// <summary>
    /// Backing fields for the bound properties below; each setter raises change notification only
    /// when the new value differs by default equality.
    /// </summary>
    private ToggleSwitchBase _I25ENA;
    private KeyValueBase _selectI25CHK;
    private KeyValueBase _selectI25TPB;
    private ToggleSwitchBase _M25ENA;
    private KeyValueBase _selectM25CHK;
    private KeyValueBase _selectM25TPB;
    private ToggleSwitchBase _L25ENA;
    private ToggleSwitchBase _S25ENA;
    public ToggleSwitchBase I25ENA
    {
        get => _I25ENA;
        set => this.RaiseAndSetIfChanged(ref _I25ENA, value);
    }

    public KeyValueBase SelectI25CHK
    {
        get => _selectI25CHK;
        set => this.RaiseAndSetIfChanged(ref _selectI25CHK, value);
    }

    public KeyValueBase SelectI25TPB
    {
        get => _selectI25TPB;
        set => this.RaiseAndSetIfChanged(ref _selectI25TPB, value);
    }

    public ToggleSwitchBase M25ENA
    {
        get => _M25ENA;
        set => this.RaiseAndSetIfChanged(ref _M25ENA, value);
    }

    public KeyValueBase SelectM25CHK
    {
        get => _selectM25CHK;
        set => this.RaiseAndSetIfChanged(ref _selectM25CHK, value);
    }

    public KeyValueBase SelectM25TPB
    {
        get => _selectM25TPB;
        set => this.RaiseAndSetIfChanged(ref _selectM25TPB, value);
    }

    public ToggleSwitchBase L25ENA
    {
        get => _L25ENA;
        set => this.RaiseAndSetIfChanged(ref _L25ENA, value);
    }

    public ToggleSwitchBase S25ENA
    {
        get => _S25ENA;
        set => this.RaiseAndSetIfChanged(ref _S25ENA, value);
    }
    private readonly XmlDataService XmlDataService;
    /// <summary>
    /// Option lists are created once and refilled in place by LoadXmlSetting, and InitSetting picks
    /// the selected entries from them.
    /// </summary>
    private ObservableCollection<KeyValueBase> I25CHKS { get; } = new();
    private ObservableCollection<KeyValueBase> I25TPBS { get; } = new();
    private ObservableCollection<KeyValueBase> M25CHKS { get; } = new();
    private ObservableCollection<KeyValueBase> M25TPBS { get; } = new();
    public Page2Of5CodesViewModel(XmlDataService xmlDataService)
    {
        XmlDataService = xmlDataService;
        // WhenAnyValue emits the current value on subscribe as well as every later change, so each
        // handler first gets null and ignores it. ObserveOn runs the handlers on the UI scheduler.
        // Selections assigned by InitSetting also pass through here and produce command items.
        this.WhenAnyValue(x => x.SelectI25CHK).ObserveOn(RxApp.MainThreadScheduler).Subscribe(DoSelectI25CHK);
        this.WhenAnyValue(x => x.SelectI25TPB).ObserveOn(RxApp.MainThreadScheduler).Subscribe(DoSelectI25TPB);
        this.WhenAnyValue(x => x.SelectM25CHK).ObserveOn(RxApp.MainThreadScheduler).Subscribe(DoSelectM25CHK);
        this.WhenAnyValue(x => x.SelectM25TPB).ObserveOn(RxApp.MainThreadScheduler).Subscribe(DoSelectM25TPB);
    }

    public override void LoadXmlSetting(DeviceDetails device)
    {
        // The toggle is replaced by whatever the service returns, including null, which the
        // pattern checks in InitSetting then skip.
        I25ENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_I25ENA", device.Link);
        var i25chks = XmlDataService.GetCommandForKeyValue("ID_STLIST_I25CHK", device.Link);
        // A null result keeps the previous list contents; a non-null result replaces them, so an
        // empty result clears the list.
        if (i25chks != null)
        {
            I25CHKS.Clear();
            I25CHKS.AddRange(i25chks);
        }

        var i25tpbs = XmlDataService.GetCommandForKeyValue("ID_STLIST_I25TPB", device.Link);
        if (i25tpbs != null)
        {
            I25TPBS.Clear();
            I25TPBS.AddRange(i25tpbs);
        }

        M25ENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_M25ENA", device.Link);
        var m25chks = XmlDataService.GetCommandForKeyValue("ID_STLIST_M25CHK", device.Link);
        if (m25chks != null)
        {
            M25CHKS.Clear();
            M25CHKS.AddRange(m25chks);
        }

        var m25tpbs = XmlDataService.GetCommandForKeyValue("ID_STLIST_M25TPB", device.Link);
        if (m25tpbs != null)
        {
            M25TPBS.Clear();
            M25TPBS.AddRange(m25tpbs);
        }

        L25ENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_L25ENA", device.Link);
        S25ENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_S25ENA", device.Link);
    }

    public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
    {
        // If either list is null, the whole restore is skipped and every toggle and selection
        // stays as it was.
        if (dcmds == null || cs == null) return;

        if (I25ENA is { } i25ena)
        {
            // Takes Value from the first matching item in dcmds, else in cs, else the string
            // false. Convert.ToBoolean accepts True or False in any case, which is what the toggle
            // commands write. For example, no match in dcmds and True in cs checks the switch,
            // while a value such as 1 throws FormatException.
            i25ena.Checked =
                Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._I25ENA.ToString()) ??
                                  cs.FirstOrDefault(a => a.Name == CommandItemType._I25ENA.ToString()))
                                      ?.Value ??
                                  "false");
        }
        // Picks the first list entry, in list order, whose Key equals any _I25CHK value in dcmds,
        // then tries cs, else null. For example, keys 0, 1 and 2 with dcmds holding _I25CHK 2
        // select the entry keyed 2. A null result sends no command, because DoSelectI25CHK ignores
        // null.
        SelectI25CHK = I25CHKS?.FirstOrDefault(f =>
                           dcmds.Any(a => a.Name == CommandItemType._I25CHK.ToString() && a.Value == f.Key)) ??
                       I25CHKS?.FirstOrDefault(f =>
                           cs.Any(a => a.Name == CommandItemType._I25CHK.ToString() && a.Value == f.Key));
        // Same two-step lookup for the _I25TPB list.
        SelectI25TPB = I25TPBS?.FirstOrDefault(f =>
                           dcmds.Any(a => a.Name == CommandItemType._I25TPB.ToString() && a.Value == f.Key)) ??
                       I25TPBS?.FirstOrDefault(f =>
                           cs.Any(a => a.Name == CommandItemType._I25TPB.ToString() && a.Value == f.Key));
        // Same dcmds-then-cs restore as the I25 toggle.
        if (M25ENA is { } m25ena)
        {
            m25ena.Checked =
                Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._M25ENA.ToString()) ??
                                  cs.FirstOrDefault(a => a.Name == CommandItemType._M25ENA.ToString()))
                                      ?.Value ??
                                  "false");
        }
        // Same lookup against M25CHKS for _M25CHK.
        SelectM25CHK = M25CHKS?.FirstOrDefault(f =>
                           dcmds.Any(a => a.Name == CommandItemType._M25CHK.ToString() && a.Value == f.Key)) ??
                       M25CHKS?.FirstOrDefault(f =>
                           cs.Any(a => a.Name == CommandItemType._M25CHK.ToString() && a.Value == f.Key));
        // Same lookup against M25TPBS for _M25TPB.
        SelectM25TPB = M25TPBS?.FirstOrDefault(f =>
                           dcmds.Any(a => a.Name == CommandItemType._M25TPB.ToString() && a.Value == f.Key)) ??
                       M25TPBS?.FirstOrDefault(f =>
                           cs.Any(a => a.Name == CommandItemType._M25TPB.ToString() && a.Value == f.Key));
        // Same restore pattern for the L25 toggle.
        if (L25ENA is { } l25ena)
        {
            l25ena.Checked =
                Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._L25ENA.ToString()) ??
                                  cs.FirstOrDefault(a => a.Name == CommandItemType._L25ENA.ToString()))
                                      ?.Value ??
                                  "false");
        }

        // Same restore pattern for the S25 toggle.
        if (S25ENA is { } s25ena)
        {
            s25ena.Checked =
                Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._S25ENA.ToString()) ??
                                  cs.FirstOrDefault(a => a.Name == CommandItemType._S25ENA.ToString()))
                                      ?.Value ??
                                  "false");
        }
    }

    #region I25

    /// <summary>
    /// The toolkit generates a bindable command from this method. Its argument is the toggle, read
    /// after its Checked state has changed. The state is written as True or False, so InitSetting
    /// can read it back.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedI25ENA(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) return;
        // Description carries the toggle's label for its current state. Nothing is sent when no
        // handler is attached.
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._I25ENA.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }

    /// <summary>
    /// Runs through the subscription for every new SelectI25CHK value; the entry's Key becomes the
    /// command value and its display Value the description.
    /// </summary>
    private void DoSelectI25CHK(KeyValueBase keyValue)
    {
        if (keyValue == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._I25CHK.ToString(),
            Value = keyValue.Key,
            Description = keyValue.Value
        });
    }

    /// <summary>
    /// Same as DoSelectI25CHK, under the _I25TPB name.
    /// </summary>
    private void DoSelectI25TPB(KeyValueBase keyValue)
    {
        if (keyValue == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._I25TPB.ToString(),
            Value = keyValue.Key,
            Description = keyValue.Value
        });
    }
    #endregion

    #region M25
    /// <summary>
    /// Toggle command for M25, built like the I25 one.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedM25ENA(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._M25ENA.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
    /// <summary>
    /// Subscription handler for SelectM25CHK, sending the entry's Key under _M25CHK.
    /// </summary>
    private void DoSelectM25CHK(KeyValueBase keyValue)
    {
        if (keyValue == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._M25CHK.ToString(),
            Value = keyValue.Key,
            Description = keyValue.Value
        });
    }

    /// <summary>
    /// Subscription handler for SelectM25TPB, sending the entry's Key under _M25TPB.
    /// </summary>
    private void DoSelectM25TPB(KeyValueBase keyValue)
    {
        if (keyValue == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._M25TPB.ToString(),
            Value = keyValue.Key,
            Description = keyValue.Value
        });
    }
    #endregion

    #region S25 L25
    /// <summary>
    /// Toggle command for L25, built like the I25 one.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedL25ENA(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._L25ENA.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
    /// <summary>
    /// Toggle command for S25; like the others, it is the only path by which a user change to this
    /// switch leaves the page.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedS25ENA(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._S25ENA.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
    #endregion
}
