/*
 * Keeps four toggle switches on a device page in step with stored settings and reports each user
 * change as a command item. LoadXmlSetting builds the switch objects from an XML lookup keyed by a
 * string ID and the device's Link. It must run before InitSetting, which sets Checked on those
 * objects and would hit a null switch otherwise. InitSetting takes each value from dcmds first,
 * then from cs, then defaults to false. Each TS_Checked method turns the switch state into a
 * CommandItem whose Value is "True" or "False", the form InitSetting later parses back.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BradeRia.Helpers;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BradeRia.ViewModels.Pages
{
    public partial class PageGlobalSettingsViewModel : PageViewModelBase
    {
        private ToggleSwitchBase _ALLENA;
        /// <summary>
        /// RaiseAndSetIfChanged notifies bindings only when a different switch instance is
        /// assigned; flipping Checked on the same instance raises nothing from this property.
        /// </summary>
        public ToggleSwitchBase ALLENA
        {
            get => _ALLENA;
            set => this.RaiseAndSetIfChanged(ref _ALLENA, value);
        }        

        private ToggleSwitchBase _ALLINV;
        public ToggleSwitchBase ALLINV
        {
            get => _ALLINV;
            set => this.RaiseAndSetIfChanged(ref _ALLINV, value);
        }

        private ToggleSwitchBase _ALL1DC;
        public ToggleSwitchBase ALL1DC
        {
            get => _ALL1DC;
            set => this.RaiseAndSetIfChanged(ref _ALL1DC, value);
        }


        private ToggleSwitchBase _ALL2DC;
        public ToggleSwitchBase ALL2DC
        {
            get => _ALL2DC;
            set => this.RaiseAndSetIfChanged(ref _ALL2DC, value);
        }


        readonly XmlDataService XmlDataService;

        public PageGlobalSettingsViewModel(XmlDataService xmlDataService) {
            XmlDataService = xmlDataService;

        }

        public override void LoadXmlSetting(DeviceDetails device)
        {
            // Each switch is reassigned on every device load, so any Checked state set earlier
            // gives way to the object the lookup returns for this device's Link.
            ALLENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_ALLENA", device.Link);
            ALLINV = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_ALLINV",device.Link);
            ALL1DC = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_ALL1DC",device.Link);
            ALL2DC = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_ALL2DC",device.Link);
        }

        public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
        {
            // A null list leaves every switch as it is, rather than treating the missing source as
            // empty.
            if (dcmds == null || cs == null) return; 
            // Lookup is by enum name, and the first match in dcmds wins over cs. Example: dcmds
            // has no _ALLENA item and cs has one with Value "True", so Checked becomes true; no
            // match at all, or a match with a null Value, gives "false". Convert.ToBoolean accepts
            // True/False in any case and throws FormatException on other text.
            ALLENA.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a=>a.Name== CommandItemType._ALLENA.ToString()) 
               ?? cs.FirstOrDefault(a => a.Name == CommandItemType._ALLENA.ToString()))?.Value ?? "false");
            ALLINV.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._ALLINV.ToString())
               ?? cs.FirstOrDefault(a => a.Name == CommandItemType._ALLINV.ToString()))?.Value ?? "false");
            ALL1DC.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._ALL1DC.ToString()) 
               ?? cs.FirstOrDefault(a => a.Name == CommandItemType._ALL1DC.ToString()))?.Value ?? "false");
            ALL2DC.Checked =  Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._ALL2DC.ToString())
               ?? cs.FirstOrDefault(a => a.Name == CommandItemType._ALL2DC.ToString()))?.Value ?? "false");
        }


        /// <summary>
        /// The toolkit generates a TS_CheckedALLENACommand from this method for the view to bind,
        /// with the switch passed as the command parameter.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedALLENA(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;

            // Value uses bool's default formatting, "True" or "False", which InitSetting reads
            // back; Description takes the switch's own on or off text. Nothing is sent when no
            // handler is set.
            AddOrDeleteCommandItem?.Invoke(new CommandItem()
            {
                Name = CommandItemType._ALLENA.ToString(),
                Value = $"{switchBase.Checked}",
                Description = (switchBase.Checked) ? switchBase.OnText : switchBase.OffText
            }); 

             
        }

        [RelayCommand]
        private void TS_CheckedALLINV(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem()
            {
                Name = CommandItemType._ALLINV.ToString(),
                Value = $"{switchBase.Checked}",
                Description = (switchBase.Checked) ? switchBase.OnText : switchBase.OffText
         });
        }

        [RelayCommand]
        private void TS_CheckedALL1DC(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem()
            {
                Name = CommandItemType._ALL1DC.ToString(),
                Value = $"{switchBase.Checked}",
                Description = (switchBase.Checked) ? switchBase.OnText : switchBase.OffText
            });
        }


        [RelayCommand]
        private void TS_CheckedALL2DC(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem()
            {
                Name = CommandItemType._ALL2DC.ToString(),
                Value = $"{switchBase.Checked}",
                Description = (switchBase.Checked) ? switchBase.OnText : switchBase.OffText
            });
        }
    }
}
