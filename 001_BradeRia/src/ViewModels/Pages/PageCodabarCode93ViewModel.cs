/*
 * Drives three toggle switches on a settings page. LoadXmlSetting must run first: it builds each
 * switch from XmlDataService for the device's link. InitSetting then sets each switch's checked
 * state from two command lists. Each relay command reports a switch change as a CommandItem
 * through AddOrDeleteCommandItem.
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
    public partial class PageCodabarCode93ViewModel : PageViewModelBase
    {
        private ToggleSwitchBase _CBAENA;
        private ToggleSwitchBase _CBACLS;
        private ToggleSwitchBase _CBANOTIS;

        private readonly XmlDataService XmlDataService;
        public ToggleSwitchBase CBAENA
        {
            get => _CBAENA;
            set => this.RaiseAndSetIfChanged(ref _CBAENA, value);
        }
        public ToggleSwitchBase CBACLS
        {
            get => _CBACLS;
            set => this.RaiseAndSetIfChanged(ref _CBACLS, value);
        }
        public ToggleSwitchBase CBANOTIS
        {
            get => _CBANOTIS;
            set => this.RaiseAndSetIfChanged(ref _CBANOTIS, value);
        }

        public PageCodabarCode93ViewModel(XmlDataService xmlDataService)
        {
            XmlDataService = xmlDataService;
        }
        public override void LoadXmlSetting(DeviceDetails device)
        {
            // A switch left null here is skipped by InitSetting and never gets a checked state.
            CBAENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_CBAENA", device.Link);
            CBACLS = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_CBACLS", device.Link);
            CBANOTIS = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_CBANOTIS", device.Link);
        }
        public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
        {
            // If either list is null, every switch keeps its current state.
            if (dcmds == null || cs == null) return;
            // The value comes from dcmds first, then cs, then "false". For example, if dcmds has
            // no _CBAENA item and cs holds "True", the switch is checked. Convert.ToBoolean throws
            // FormatException for any text other than true or false, in any letter case.
            if (CBAENA != null) CBAENA.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._CBAENA.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._CBAENA.ToString())?.Value ?? "false");
            if (CBACLS != null) CBACLS.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._CBACLS.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._CBACLS.ToString())?.Value ?? "false");
            if (CBANOTIS != null) CBANOTIS.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._CBANOTIS.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._CBANOTIS.ToString())?.Value ?? "false");
        }

        /// <summary>
        /// The toolkit generates a TS_CheckedCBAENACommand property from this method. Value is the
        /// bool formatted as "True" or "False", and Description is the switch's on or off text.
        /// </summary>
        [RelayCommand]
        void TS_CheckedCBAENA(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            // If no handler is attached, the change goes nowhere.
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._CBAENA.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }
        [RelayCommand]
        void TS_CheckedCBACLS(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            // This uses the same pattern as CBAENA, keyed by _CBACLS.
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._CBACLS.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }
        [RelayCommand]
        void TS_CheckedCBANOTIS(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            // This uses the same pattern, keyed by _CBANOTIS, so the item name matches the lookup
            // in InitSetting.
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._CBANOTIS.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }
    }
}
