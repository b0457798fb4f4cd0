/*
 * Binds fifteen on/off device options to toggle switches and turns each user toggle into a named
 * command item. LoadXmlSetting first asks XmlDataService for a ToggleSwitchBase per option, keyed
 * by an ID string and the device's Link. InitSetting then sets each switch's Checked state from
 * two command lists, preferring the first, and each TS_Checked command reports a switch's new
 * state through AddOrDeleteCommandItem. The switch properties are the state these steps share, so
 * LoadXmlSetting must run before InitSetting, which otherwise finds every switch null and changes
 * nothing.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BradeRia.Helpers;
using BradeRia.Models;
using BradeRia.ViewModels.Pages;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BradeRia.ViewModels.Pages
{
    public partial class Page2DViewModel : PageViewModelBase
    {
        #region PROPERTY
        /// <summary>
        /// Backing field for PDFENA; like every switch field here it stays null until
        /// LoadXmlSetting assigns it, and InitSetting skips it while null.
        /// </summary>
        private ToggleSwitchBase _PDFENA;
        /// <summary>
        /// Each switch property raises a property-changed notification through ReactiveUI's
        /// RaiseAndSetIfChanged only when the new reference differs from the stored one, so a bound
        /// view picks up the object LoadXmlSetting assigns. The fourteen properties below follow
        /// the same pattern.
        /// </summary>
        public ToggleSwitchBase PDFENA
        {
            get => _PDFENA;
            set => this.RaiseAndSetIfChanged(ref _PDFENA, value);
        }

        private ToggleSwitchBase _MPDENA;  
        public ToggleSwitchBase MPDENA
        {
            get => _MPDENA;
            set => this.RaiseAndSetIfChanged(ref _MPDENA, value);
        }

        /// <summary>
        /// QRCENA, QRCINV, QRCMCR and QRCMINV each map to their own ID string and command item
        /// name, and in this class no switch reads another's state.
        /// </summary>
        private ToggleSwitchBase _QRCENA;
        public ToggleSwitchBase QRCENA
        {
            get => _QRCENA;
            set => this.RaiseAndSetIfChanged(ref _QRCENA, value);
        }

        private ToggleSwitchBase _QRCINV;
        public ToggleSwitchBase QRCINV
        {
            get => _QRCINV;
            set => this.RaiseAndSetIfChanged(ref _QRCINV, value);
        }

        private ToggleSwitchBase _QRCMCR;
        public ToggleSwitchBase QRCMCR
        {
            get => _QRCMCR;
            set => this.RaiseAndSetIfChanged(ref _QRCMCR, value);
        }

        private ToggleSwitchBase _QRCMINV;
        public ToggleSwitchBase QRCMINV
        {
            get => _QRCMINV;
            set => this.RaiseAndSetIfChanged(ref _QRCMINV, value);
        }

        /// <summary>
        /// DMCENA, DMCDOU and DMCINV, like the other switches, are loaded, initialised and reported
        /// independently of each other.
        /// </summary>
        private ToggleSwitchBase _DMCENA;
        public ToggleSwitchBase DMCENA
        {
            get => _DMCENA;
            set => this.RaiseAndSetIfChanged(ref _DMCENA, value);
        }

        private ToggleSwitchBase _DMCDOU;
        public ToggleSwitchBase DMCDOU
        {
            get => _DMCDOU;
            set => this.RaiseAndSetIfChanged(ref _DMCDOU, value);
        }

        private ToggleSwitchBase _DMCINV;
        public ToggleSwitchBase DMCINV
        {
            get => _DMCINV;
            set => this.RaiseAndSetIfChanged(ref _DMCINV, value);
        }

        private ToggleSwitchBase _AZTENA;
        public ToggleSwitchBase AZTENA
        {
            get => _AZTENA;
            set => this.RaiseAndSetIfChanged(ref _AZTENA, value);
        }

        private ToggleSwitchBase _AZTINV;
        public ToggleSwitchBase AZTINV
        {
            get => _AZTINV;
            set => this.RaiseAndSetIfChanged(ref _AZTINV, value);
        }

        private ToggleSwitchBase _HXENA;
        public ToggleSwitchBase HXENA
        {
            get => _HXENA;
            set => this.RaiseAndSetIfChanged(ref _HXENA, value);
        }

        private ToggleSwitchBase _HXINV;
        public ToggleSwitchBase HXINV
        {
            get => _HXINV;
            set => this.RaiseAndSetIfChanged(ref _HXINV, value);
        }

        private ToggleSwitchBase _MXCENA;
        public ToggleSwitchBase MXCENA
        {
            get => _MXCENA;
            set => this.RaiseAndSetIfChanged(ref _MXCENA, value);
        }

        private ToggleSwitchBase _GMCENA;
        public ToggleSwitchBase GMCENA
        {
            get => _GMCENA;
            set => this.RaiseAndSetIfChanged(ref _GMCENA, value);
        }

        #endregion
        /// <summary>
        /// Source of the switch objects; set once in the constructor and only read by
        /// LoadXmlSetting.
        /// </summary>
        readonly XmlDataService XmlDataService;
        /// <summary>
        /// Only stores the service; the switch properties stay null here, so a bound view has no
        /// switch objects until LoadXmlSetting is called.
        /// </summary>
        public Page2DViewModel(XmlDataService xmlDataService)
        {
            XmlDataService = xmlDataService;
        }

        /// <summary>
        /// Assigns every switch the object XmlDataService returns for an ID_STLIST_ key and
        /// device.Link, so a call for another device swaps all fifteen objects. Their Checked state
        /// is whatever the service gives, so InitSetting has to run afterwards to reflect the
        /// command lists. device must not be null, since device.Link is read on the first line.
        /// </summary>
        public override void LoadXmlSetting(DeviceDetails device)
        {
            // Each ID string ends with the same suffix as the CommandItemType member used in
            // InitSetting and the commands (ID_STLIST_PDFENA pairs with _PDFENA); a new switch
            // needs its property, a line here, a line in InitSetting and a command method kept in
            // step.
            PDFENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_PDFENA", device.Link);
            MPDENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_MPDENA", device.Link);
            QRCENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_QRCENA", device.Link);
            QRCINV = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_QRCINV", device.Link);
            QRCMCR = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_QRCMCR", device.Link);
            QRCMINV = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_QRCMINV", device.Link);
            DMCENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_DMCENA", device.Link);
            DMCDOU = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_DMCDOU", device.Link);
            DMCINV = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_DMCINV", device.Link);
            AZTENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_AZTENA", device.Link);
            AZTINV = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_AZTINV", device.Link);
            HXENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_HXENA", device.Link);
            HXINV = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_HXINV", device.Link);
            MXCENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_MXCENA", device.Link);
            GMCENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_GMCENA", device.Link);
        }

        /// <summary>
        /// Sets each switch's Checked from the command lists: for every option it takes the first
        /// item in dcmds whose Name matches, falls back to the first matching item in cs only when
        /// dcmds has none, and reads that item's Value as a bool. An option found in neither list
        /// counts as false.
        /// </summary>
        public override void InitSetting(IEnumerable<DeviceSettingDto.CommandItem> dcmds, IEnumerable<DeviceSettingDto.CommandItem> cs)
        {
            // If either list is null nothing changes, not even the switches the other list could
            // have set, so every switch keeps its previous state.
            if (dcmds == null || cs == null) return;
            // Example: dcmds holds no _PDFENA item and cs holds one with Value "True", so the
            // lookup falls through to cs and PDFENA.Checked becomes true; if dcmds held one with
            // Value "False", cs would not be consulted and Checked would be false. A dcmds item
            // whose Value is null also stops the fallback and yields "false".
            if (PDFENA != null) PDFENA.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._PDFENA.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._PDFENA.ToString()))?.Value ?? "false");
            // Convert.ToBoolean parses the string case-insensitively, so "True", "true" and
            // "FALSE" all work, but a value such as "1" or "yes" throws FormatException and leaves
            // every switch below this line unset.
            if (MPDENA != null) MPDENA.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._MPDENA.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._MPDENA.ToString()))?.Value ?? "false");
            // Matching uses the string from CommandItemType._QRCENA.ToString(), the same string
            // TS_CheckedQRCENA writes as Name, so the two round-trip; == compares it ordinally and
            // case-sensitively.
            if (QRCENA != null) QRCENA.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._QRCENA.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._QRCENA.ToString()))?.Value ?? "false");
            if (QRCINV != null) QRCINV.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._QRCINV.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._QRCINV.ToString()))?.Value ?? "false");
            if (QRCMCR != null) QRCMCR.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._QRCMCR.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._QRCMCR.ToString()))?.Value ?? "false");
            if (QRCMINV != null) QRCMINV.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._QRCMINV.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._QRCMINV.ToString()))?.Value ?? "false");
            if (DMCENA != null) DMCENA.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._DMCENA.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._DMCENA.ToString()))?.Value ?? "false");
            if (DMCDOU != null) DMCDOU.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._DMCDOU.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._DMCDOU.ToString()))?.Value ?? "false");
            if (DMCINV != null) DMCINV.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._DMCINV.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._DMCINV.ToString()))?.Value ?? "false");
            if (AZTENA != null) AZTENA.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._AZTENA.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._AZTENA.ToString()))?.Value ?? "false");
            if (AZTINV != null) AZTINV.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._AZTINV.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._AZTINV.ToString()))?.Value ?? "false");
            if (HXENA != null) HXENA.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._HXENA.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._HXENA.ToString()))?.Value ?? "false");
            if (HXINV != null) HXINV.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._HXINV.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._HXINV.ToString()))?.Value ?? "false");
            if (MXCENA != null) MXCENA.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._MXCENA.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._MXCENA.ToString()))?.Value ?? "false");
            // Each of the fifteen lines scans dcmds and possibly cs, so both sequences can be
            // enumerated up to fifteen times each; a lazily produced sequence is re-run on every
            // scan.
            if (GMCENA != null) GMCENA.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._GMCENA.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._GMCENA.ToString()))?.Value ?? "false");
        }

        #region CMDS
        /// <summary>
        /// [RelayCommand] has the toolkit generate a TS_CheckedPDFENACommand property from this
        /// method, with the ToggleSwitchBase as its command parameter; the class is partial so that
        /// generated code can be added. Checked is read when the command runs, so the state sent is
        /// whatever the switch holds at that moment.
        /// </summary>
        [RelayCommand]
        void TS_CheckedPDFENA(ToggleSwitchBase switchBase)
        {
            // A null command parameter sends nothing.
            if (switchBase == null) return;
            // Value is the bool formatted as "True" or "False", which Convert.ToBoolean in
            // InitSetting reads back; Description takes OnText when checked and OffText otherwise.
            // The item is passed on only if AddOrDeleteCommandItem is set, otherwise nothing
            // records the toggle.
            AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._PDFENA.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText,
            });
        }

        /// <summary>
        /// Same as TS_CheckedPDFENA but under the _MPDENA name; each command method below differs
        /// only in the CommandItemType member it names.
        /// </summary>
        [RelayCommand]
        void TS_CheckedMPDENA(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._MPDENA.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText,
            });
        }

        [RelayCommand]
        void TS_CheckedQRCENA(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._QRCENA.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText,
            });
        }

        [RelayCommand]
        void TS_CheckedQRCINV(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._QRCINV.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText,
            });
        }

        [RelayCommand]
        void TS_CheckedQRCMCR(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._QRCMCR.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText,
            });
        }

        /// <summary>
        /// This name must match the one InitSetting reads for QRCMINV, or a reported state would
        /// not be restored to the switch on the next InitSetting.
        /// </summary>
        [RelayCommand]
        void TS_CheckedQRCMINV(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._QRCMINV.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText,
            });
        }

        [RelayCommand]
        void TS_CheckedDMCENA(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._DMCENA.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText,
            });
        }

        [RelayCommand]
        void TS_CheckedDMCDOU(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._DMCDOU.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText,
            });
        }

        [RelayCommand]
        void TS_CheckedDMCINV(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._DMCINV.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText,
            });
        }

        [RelayCommand]
        void TS_CheckedAZTENA(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._AZTENA.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText,
            });
        }

        [RelayCommand]
        void TS_CheckedAZTINV(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._AZTINV.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText,
            });
        }

        [RelayCommand]
        void TS_CheckedHXENA(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._HXENA.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText,
            });
        }

        [RelayCommand]
        void TS_CheckedHXINV(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._HXINV.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText,
            });
        }

        [RelayCommand]
        void TS_CheckedMXCENA(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._MXCENA.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText,
            });
        }

        /// <summary>
        /// Like the other commands, this builds a new CommandItem on every call, so repeated
        /// toggles send one item per toggle; the method itself keeps no record of earlier sends.
        /// </summary>
        [RelayCommand]
        void TS_CheckedGMCENA(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._GMCENA.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText,
            });
        }
        #endregion
    }
}
