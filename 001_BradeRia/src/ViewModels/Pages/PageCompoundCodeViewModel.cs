/*
 * Loads one RCPC toggle from XML data, sets its state from the device's commands or else from the
 * second set, and reports each toggle as an _RCPC command item. The value is written as "True" or
 * "False", which InitSetting reads back with Convert.ToBoolean.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.Input;
using BradeRia.Helpers;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using ReactiveUI;

namespace BradeRia.ViewModels.Pages;

public partial class PageCompoundCodeViewModel : PageViewModelBase
{
    private ToggleSwitchBase _RCPC;

    public ToggleSwitchBase RCPC
    {
        get => _RCPC;
        set => this.RaiseAndSetIfChanged(ref _RCPC, value);
    }

    private readonly XmlDataService XmlDataService;

    public PageCompoundCodeViewModel(XmlDataService xmlDataService)
    {
        XmlDataService = xmlDataService;
    }

    public override void LoadXmlSetting(DeviceDetails device)
    {
        RCPC = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_RCPC", device.Link);
    }

    public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
    {
        if (dcmds == null || cs == null) return;
        if (RCPC is not null)
        {
            // Convert.ToBoolean accepts "True" or "false" in any case and throws on other text.
            // When no item is found in either set, the value falls back to "false".
            RCPC.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._RCPC.ToString())
                                                  ?? cs
                                                  .FirstOrDefault(a => a.Name == CommandItemType._RCPC.ToString()))
                                                 ?.Value ?? "false");
        }
    }

    /// <summary>
    /// The RelayCommand attribute generates a command property for this method, which the view
    /// binds to.
    /// </summary>
    [RelayCommand]
    void TS_CheckedRCPC(ToggleSwitchBase? switchBase)
    {
        if (switchBase is null) return;
        // Interpolating a bool gives "True" or "False". Description takes the switch's OnText or
        // OffText to match its state.
        AddOrDeleteCommandItem?.Invoke(new CommandItem()
        {
            Name = CommandItemType._RCPC.ToString(), Value = $"{switchBase.Checked}",
            Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
        });
    }
}
