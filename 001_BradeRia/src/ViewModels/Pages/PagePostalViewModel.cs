/*
 * Backs a page of ten on/off switches for one device. LoadXmlSetting builds each switch from an
 * XmlDataService lookup keyed by an "ID_STLIST_" identifier and the device's Link. InitSetting
 * then sets each switch's Checked state from two command-item lists, so it only has an effect
 * after LoadXmlSetting. When a switch is flipped, its generated relay command turns the new state
 * into a CommandItem and passes it to the AddOrDeleteCommandItem delegate inherited from
 * PageViewModelBase. One CommandItemType member name per switch ties reading and reporting
 * together.
 */
using CommunityToolkit.Mvvm.Input;
using BradeRia.Helpers;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BradeRia.ViewModels.Pages;

public partial class PagePostalViewModel : PageViewModelBase
{
    /// <summary>
    /// Each backing field is null until LoadXmlSetting assigns it, and stays null if the lookup
    /// returns null for this device; InitSetting skips null switches.
    /// </summary>
    private ToggleSwitchBase _USPOSTNET;

    private ToggleSwitchBase _USPLANET;

    private ToggleSwitchBase _UKPOSTAL;

    private ToggleSwitchBase _JAPANPOSTAL;

    private ToggleSwitchBase _AUSTRALIAPOSTAL;

    private ToggleSwitchBase _NKCPOSTAL;

    private ToggleSwitchBase _USPSPOSTAL;

    private ToggleSwitchBase _UPUPOSTAL;

    private ToggleSwitchBase _CHINAPOSTAL;

    private ToggleSwitchBase _KOREANPOSTAL;

    /// <summary>
    /// Set once by the constructor and used only by LoadXmlSetting.
    /// </summary>
    private readonly XmlDataService XmlDataService;

    /// <summary>
    /// RaiseAndSetIfChanged stores the value and notifies only when the new reference differs, so
    /// assigning the same switch object again raises nothing; the other nine properties follow the
    /// same pattern.
    /// </summary>
    public ToggleSwitchBase USPOSTNET { get=>_USPOSTNET;set=>this.RaiseAndSetIfChanged(ref _USPOSTNET, value); }
    public ToggleSwitchBase USPLANET { get=>_USPLANET;set=>this.RaiseAndSetIfChanged(ref _USPLANET, value); }
    public ToggleSwitchBase UKPOSTAL { get=>_UKPOSTAL;set=>this.RaiseAndSetIfChanged(ref _UKPOSTAL, value); }
    public ToggleSwitchBase JAPANPOSTAL { get=>_JAPANPOSTAL;set=>this.RaiseAndSetIfChanged(ref _JAPANPOSTAL, value); }
    public ToggleSwitchBase AUSTRALIAPOSTAL { get=>_AUSTRALIAPOSTAL;set=>this.RaiseAndSetIfChanged(ref _AUSTRALIAPOSTAL, value); }
    public ToggleSwitchBase NKCPOSTAL { get=>_NKCPOSTAL;set=>this.RaiseAndSetIfChanged(ref _NKCPOSTAL, value); }
    public ToggleSwitchBase USPSPOSTAL { get=>_USPSPOSTAL;set=>this.RaiseAndSetIfChanged(ref _USPSPOSTAL, value); }
    public ToggleSwitchBase UPUPOSTAL { get=>_UPUPOSTAL;set=>this.RaiseAndSetIfChanged(ref _UPUPOSTAL, value); }
    public ToggleSwitchBase CHINAPOSTAL { get=>_CHINAPOSTAL;set=>this.RaiseAndSetIfChanged(ref _CHINAPOSTAL, value); }
    public ToggleSwitchBase KOREANPOSTAL { get=>_KOREANPOSTAL;set=>this.RaiseAndSetIfChanged(ref _KOREANPOSTAL, value); }

    public PagePostalViewModel(XmlDataService xmlDataService)
    {
        XmlDataService = xmlDataService;
    }

    /// <summary>
    /// Replaces all ten switch objects for the given device, discarding any Checked state set on
    /// the previous ones, so InitSetting has to run again afterwards; device must not be null
    /// because device.Link is read for every lookup.
    /// </summary>
    public override void LoadXmlSetting(DeviceDetails device)
    {
        // Switches and identifiers pair one-to-one; adding a switch means an entry here, a block
        // in InitSetting and its own relay command, all with matching names.
        USPOSTNET = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_USPOSTNET", device.Link);
        USPLANET = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_USPLANET", device.Link);
        UKPOSTAL = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_UKPOSTAL", device.Link);
        JAPANPOSTAL = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_JAPANPOSTAL", device.Link);
        AUSTRALIAPOSTAL = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_AUSTRALIAPOSTAL", device.Link);
        NKCPOSTAL = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_NKCPOSTAL", device.Link);
        USPSPOSTAL = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_USPSPOSTAL", device.Link);
        UPUPOSTAL = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_UPUPOSTAL", device.Link);
        CHINAPOSTAL = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_CHINAPOSTAL", device.Link);
        KOREANPOSTAL = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_KOREANPOSTAL", device.Link);
    }

    /// <summary>
    /// Sets each existing switch's Checked flag from the two lists. An item in dcmds wins over one
    /// in cs with the same name. If neither list holds the name, or the found item's Value is null,
    /// the switch becomes unchecked. If either list is null the method returns at once and leaves
    /// every switch as it was.
    /// </summary>
    public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
    {
        if (dcmds == null || cs == null)
            return;

        if (USPOSTNET!= null)
        {
            // Names are compared exactly with the enum member's name, such as "_USPOSTNET", and
            // with duplicate names the first match in a list is used. Convert.ToBoolean accepts
            // "true" or "false" in any case, with surrounding whitespace. Any other text, such as
            // "1", throws FormatException and leaves the later switches unset. Trace: dcmds lacks
            // the name and cs holds Value "True", so Checked becomes true.
            USPOSTNET.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._USPOSTNET.ToString()) ?? cs.FirstOrDefault(a=>a.Name== CommandItemType._USPOSTNET.ToString()))?.Value??"false");
        }
        if (USPLANET!= null)
        {
            USPLANET.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._USPLANET.ToString()) ?? cs.FirstOrDefault(a=>a.Name== CommandItemType._USPLANET.ToString()))?.Value??"false");
        }
        if (UKPOSTAL!= null)
        {
            UKPOSTAL.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._UKPOSTAL.ToString()) ?? cs.FirstOrDefault(a=>a.Name== CommandItemType._UKPOSTAL.ToString()))?.Value??"false");
        }
        if (JAPANPOSTAL!= null)
        {
            JAPANPOSTAL.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._JAPANPOSTAL.ToString()) ?? cs.FirstOrDefault(a=>a.Name== CommandItemType._JAPANPOSTAL.ToString()))?.Value??"false");
        }
        if (AUSTRALIAPOSTAL!= null)
        {
            AUSTRALIAPOSTAL.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._AUSTRALIAPOSTAL.ToString()) ?? cs.FirstOrDefault(a=>a.Name== CommandItemType._AUSTRALIAPOSTAL.ToString()))?.Value??"false");
        }
        if (NKCPOSTAL!= null)
        {
            NKCPOSTAL.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._NKCPOSTAL.ToString()) ?? cs.FirstOrDefault(a=>a.Name== CommandItemType._NKCPOSTAL.ToString()))?.Value??"false");
        }
        if (USPSPOSTAL!= null)
        {
            USPSPOSTAL.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._USPSPOSTAL.ToString()) ?? cs.FirstOrDefault(a=>a.Name== CommandItemType._USPSPOSTAL.ToString()))?.Value??"false");
        }
        if (UPUPOSTAL!= null)
        {
            UPUPOSTAL.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._UPUPOSTAL.ToString()) ?? cs.FirstOrDefault(a=>a.Name== CommandItemType._UPUPOSTAL.ToString()))?.Value??"false");
        }
        if (CHINAPOSTAL!= null)
        {
            CHINAPOSTAL.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._CHINAPOSTAL.ToString()) ?? cs.FirstOrDefault(a=>a.Name== CommandItemType._CHINAPOSTAL.ToString()))?.Value??"false");
        }
        if (KOREANPOSTAL!= null)
        {
            KOREANPOSTAL.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._KOREANPOSTAL.ToString()) ?? cs.FirstOrDefault(a=>a.Name== CommandItemType._KOREANPOSTAL.ToString()))?.Value??"false");
        }
    }

    /// <summary>
    /// [RelayCommand] makes the Toolkit source generator emit a TS_CheckedUSPOSTNETCommand property
    /// for binding, which is why the class is partial; the parameter is the switch whose state is
    /// reported.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedUSPOSTNET(ToggleSwitchBase switchBase)
    {
        // A null parameter reports nothing.
        if (switchBase == null) 
            return;

        // Value is bool.ToString, "True" or "False", which InitSetting reads back through
        // Convert.ToBoolean; Description takes OnText or OffText to match that state. With no
        // delegate assigned, the change goes nowhere.
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._USPOSTNET.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }    

    /// <summary>
    /// Same as the USPOSTNET command, but reports under _USPLANET, the name InitSetting reads for
    /// USPLANET.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedUSPLANET(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) 
            return;

        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._USPLANET.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }    

    /// <summary>
    /// Reports under _UKPOSTAL; a mismatch with InitSetting's name would stop saved state from
    /// reloading.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedUKPOSTAL(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) 
            return;

        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._UKPOSTAL.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }    

    /// <summary>
    /// Reports under _JAPANPOSTAL, matching InitSetting.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedJAPANPOSTAL(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) 
            return;

        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._JAPANPOSTAL.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }    

    /// <summary>
    /// Reports under _AUSTRALIAPOSTAL, matching InitSetting.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedAUSTRALIAPOSTAL(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) 
            return;

        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._AUSTRALIAPOSTAL.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }    

    /// <summary>
    /// Reports under _NKCPOSTAL, matching InitSetting.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedNKCPOSTAL(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) 
            return;

        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._NKCPOSTAL.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }    

    /// <summary>
    /// Reports under _USPSPOSTAL, matching InitSetting.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedUSPSPOSTAL(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) 
            return;

        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._USPSPOSTAL.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }    

    /// <summary>
    /// Reports under _UPUPOSTAL, matching InitSetting.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedUPUPOSTAL(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) 
            return;

        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._UPUPOSTAL.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }    

    /// <summary>
    /// Reports under _CHINAPOSTAL, matching InitSetting.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedCHINAPOSTAL(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) 
            return;

        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._CHINAPOSTAL.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }    

    /// <summary>
    /// Last of the ten commands; reports under _KOREANPOSTAL, the name InitSetting uses for
    /// KOREANPOSTAL.
    /// </summary>
    [RelayCommand]
    private void TS_CheckedKOREANPOSTAL(ToggleSwitchBase switchBase)
    {
        if (switchBase == null) 
            return;

        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._KOREANPOSTAL.ToString(),
            Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }    
}
