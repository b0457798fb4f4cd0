/*
 * Exposes four toggle switches for a device settings page: LoadXmlSetting builds each switch from
 * the XML data service for the device's link, InitSetting sets each switch's checked state from
 * two command lists, and the relay commands report each user toggle as a CommandItem through
 * AddOrDeleteCommandItem. InitSetting only touches switches that are already set, so
 * LoadXmlSetting must run first.
 */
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
    public partial class PageOtherViewModel : PageViewModelBase
    {
        /// <summary>
        /// Each switch property raises a change notification only when a different instance is
        /// assigned, so the view rebinds after LoadXmlSetting replaces it.
        /// </summary>
        private ToggleSwitchBase _RSSENA;
        public ToggleSwitchBase RSSENA
        {
            get => _RSSENA;
            set => this.RaiseAndSetIfChanged(ref _RSSENA, value);
        }
        private ToggleSwitchBase _RSSTAI;
        public ToggleSwitchBase RSSTAI
        {
            get => _RSSTAI;
            set => this.RaiseAndSetIfChanged(ref _RSSTAI, value);
        }
        private ToggleSwitchBase _RSSE14;
        public ToggleSwitchBase RSSE14
        {
            get => _RSSE14;
            set => this.RaiseAndSetIfChanged(ref _RSSE14, value);
        }
        private ToggleSwitchBase _RSSENE;
        public ToggleSwitchBase RSSENE
        {
            get => _RSSENE;
            set => this.RaiseAndSetIfChanged(ref _RSSENE, value);
        }


        /// <summary>
        /// Assigned once in the constructor and used only by LoadXmlSetting.
        /// </summary>
        private readonly XmlDataService XmlDataService;

        public PageOtherViewModel(XmlDataService xmlDataService)
        {
            XmlDataService = xmlDataService;
        }

        /// <summary>
        /// Must run before InitSetting, which skips any switch that is still null.
        /// </summary>
        public override void LoadXmlSetting(DeviceDetails device)
        {
            RSSENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_RSSENA", device.Link);
            RSSTAI = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_RSSTAI", device.Link);
            RSSE14 = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_RSSE14", device.Link);
            RSSENE = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_RSSENE", device.Link);
        }
        /// <summary>
        /// For each switch, a value in dcmds wins over one in cs, and "false" is used when neither
        /// list has an entry with that name. For example, if dcmds has no _RSSTAI entry and cs
        /// holds "True", RSSTAI ends up checked. Convert.ToBoolean accepts only "True" or "False"
        /// in any letter case, so any other stored text throws FormatException.
        /// </summary>
        public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
        {
            // A null list on either side leaves every switch unchanged.
            if (dcmds == null || cs == null)
                return;
            if (RSSENA != null)
                RSSENA.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._RSSENA.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._RSSENA.ToString())?.Value ?? "false");
            if (RSSTAI != null)
                RSSTAI.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._RSSTAI.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._RSSTAI.ToString())?.Value ?? "false");
            if (RSSE14 != null)
                RSSE14.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._RSSE14.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._RSSE14.ToString())?.Value ?? "false");
            if (RSSENE != null)
                RSSENE.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._RSSENE.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._RSSENE.ToString())?.Value ?? "false");
        }
        /// <summary>
        /// The generated command passes the switch itself, and a null argument is ignored. Value is
        /// written as "True" or "False", the same text InitSetting reads back, and Description
        /// takes OnText or OffText to match.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedRSSENA(ToggleSwitchBase switchBase) 
        {
            if (switchBase == null)
                return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem() { Name = CommandItemType._RSSENA.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }
        /// <summary>
        /// Same pattern as the RSSENA handler, differing only in the command name.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedRSSTAI(ToggleSwitchBase switchBase)
        {
            if (switchBase == null)
                return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem() { Name = CommandItemType._RSSTAI.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }
        [RelayCommand]
        private void TS_CheckedRSSE14(ToggleSwitchBase switchBase)
        {
            if (switchBase == null)
                return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem() { Name = CommandItemType._RSSE14.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }
        /// <summary>
        /// Same pattern again, for the RSSENE switch.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedRSSENE(ToggleSwitchBase switchBase)
        {
            if (switchBase == null)
                return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem() { Name = CommandItemType._RSSENE.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }
    }
}
