/*
 * Backs a settings page with two groups of on/off switches and two pairs of option lists, and
 * turns each user change into a named command item for the base class's AddOrDeleteCommandItem
 * callback. LoadXmlSetting first fills the switches and option lists for a device from
 * XmlDataService. InitSetting then restores their state from two command lists, where the first
 * list wins and the second is the fallback. That order matters, because InitSetting matches
 * against the loaded collections and skips switches that are still null. Switch changes arrive
 * through the generated relay commands, while list selections are watched in the constructor and
 * reported from the Do… methods, each value as a string: "True"/"False" for a switch, or the
 * chosen entry's Key for a list.
 */
using CommunityToolkit.Mvvm.Input;
using DynamicData;
using BradeRia.Helpers;
using BradeRia.Models;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;

namespace BradeRia.ViewModels.Pages
{
    public partial class PageUPCCodesViewModel : PageViewModelBase
    {
        /// <summary>
        /// Switches for the UPA group; they stay null until LoadXmlSetting assigns them, which is
        /// why InitSetting and the handlers test them for null first.
        /// </summary>
        private ToggleSwitchBase _UPAENA;
        private ToggleSwitchBase _UPAAD2;
        private ToggleSwitchBase _MHUPAAD2;
        private ToggleSwitchBase _UPAAD5;
        private ToggleSwitchBase _MHUPAAD5;

        public ToggleSwitchBase UPAENA
        {
            get => _UPAENA;
            // RaiseAndSetIfChanged notifies only when a different instance is assigned; changing
            // Checked on the same instance raises nothing here.
            set => this.RaiseAndSetIfChanged(ref _UPAENA, value);
        }

        public ToggleSwitchBase UPAAD2
        {
            get => _UPAAD2;
            set => this.RaiseAndSetIfChanged(ref _UPAAD2, value);
        }

        public ToggleSwitchBase MHUPAAD2
        {
            get => _MHUPAAD2;
            set => this.RaiseAndSetIfChanged(ref _MHUPAAD2, value);
        }

        public ToggleSwitchBase UPAAD5
        {
            get => _UPAAD5;
            set => this.RaiseAndSetIfChanged(ref _UPAAD5, value);
        }

        public ToggleSwitchBase MHUPAAD5
        {
            get => _MHUPAAD5;
            set => this.RaiseAndSetIfChanged(ref _MHUPAAD5, value);
        }

        /// <summary>
        /// Entries offered for the UPACHK choice; refilled by LoadXmlSetting and searched by Key in
        /// InitSetting.
        /// </summary>
        ObservableCollection<KeyValueBase> UPACHKS { get; } = new();

        private KeyValueBase _selectUPACHK;

        public KeyValueBase SelectUPACHK
        {
            get => _selectUPACHK;
            // Assigning an entry equal to the current one raises no change, so the constructor's
            // subscription does not report it a second time.
            set => this.RaiseAndSetIfChanged(ref _selectUPACHK, value);
        }

        /// <summary>
        /// Entries offered for the UPAPRE choice, handled the same way as UPACHKS.
        /// </summary>
        ObservableCollection<KeyValueBase> UPAPRES { get; } = new();

        private KeyValueBase _selectUPAPRE;

        public KeyValueBase SelectUPAPRE
        {
            get => _selectUPAPRE;
            set => this.RaiseAndSetIfChanged(ref _selectUPAPRE, value);
        }

        /// <summary>
        /// Switches for the UPE group, with the same null rule as the UPA group above.
        /// </summary>
        private ToggleSwitchBase _UPEENA;
        private ToggleSwitchBase _UPEAD2;
        private ToggleSwitchBase _MHUPEAD2;
        private ToggleSwitchBase _UPEAD5;
        private ToggleSwitchBase _MHUPEAD5;
        private ToggleSwitchBase _UPETOUPCA;

        public ToggleSwitchBase UPEENA
        {
            get => _UPEENA;
            set => this.RaiseAndSetIfChanged(ref _UPEENA, value);
        }

        public ToggleSwitchBase UPEAD2
        {
            get => _UPEAD2;
            set => this.RaiseAndSetIfChanged(ref _UPEAD2, value);
        }

        public ToggleSwitchBase MHUPEAD2
        {
            get => _MHUPEAD2;
            set => this.RaiseAndSetIfChanged(ref _MHUPEAD2, value);
        }

        public ToggleSwitchBase UPEAD5
        {
            get => _UPEAD5;
            set => this.RaiseAndSetIfChanged(ref _UPEAD5, value);
        }

        public ToggleSwitchBase MHUPEAD5
        {
            get => _MHUPEAD5;
            set => this.RaiseAndSetIfChanged(ref _MHUPEAD5, value);
        }

        public ToggleSwitchBase UPETOUPCA
        {
            get => _UPETOUPCA;
            set => this.RaiseAndSetIfChanged(ref _UPETOUPCA, value);
        }

        /// <summary>
        /// Entries offered for the UPECHK choice; refilled by LoadXmlSetting and matched by Key in
        /// InitSetting.
        /// </summary>
        ObservableCollection<KeyValueBase> UPECHKS { get; } = new();

        private KeyValueBase _selectUPECHK;

        public KeyValueBase SelectUPECHK
        {
            get => _selectUPECHK;
            set => this.RaiseAndSetIfChanged(ref _selectUPECHK, value);
        }

        /// <summary>
        /// Entries offered for the UPEPRE choice, handled the same way as UPECHKS.
        /// </summary>
        ObservableCollection<KeyValueBase> UPEPRES { get; } = new();

        private KeyValueBase _selectUPEPRE;

        public KeyValueBase SelectUPEPRE
        {
            get => _selectUPEPRE;
            set => this.RaiseAndSetIfChanged(ref _selectUPEPRE, value);
        }

        /// <summary>
        /// Source of switch definitions and option lists, looked up by a setting ID string and the
        /// device's Link.
        /// </summary>
        private readonly XmlDataService XmlDataService;
        public PageUPCCodesViewModel(XmlDataService xmlDataService)
        {
            this.XmlDataService = xmlDataService;
            // WhenAnyValue emits the current value as soon as it is subscribed, which is null
            // here, so each Do… method returns early on that first call. ObserveOn hands every
            // later selection to the UI scheduler before it is reported, rather than running the
            // handler inline.
            this.WhenAnyValue(x => x.SelectUPACHK)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(DoSelectUPACHK);
            this.WhenAnyValue(x => x.SelectUPAPRE)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(DoSelectUPAPRE);
            this.WhenAnyValue(x => x.SelectUPECHK)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(DoSelectUPECHK);
            this.WhenAnyValue(x => x.SelectUPEPRE)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(DoSelectUPEPRE);
        }

        /// <summary>
        /// Switches are reassigned on every call, whatever the service returns. A list is only
        /// cleared and refilled when the service returns non-null, so a null result keeps the
        /// entries from the previous load.
        /// </summary>
        public override void LoadXmlSetting(DeviceDetails device)
        {
            UPAENA = XmlDataService.GetCommandForToggleSwitch(ST_LIST.ID_STLIST_UPAENA.ToString(), device.Link);
            UPAAD2 = XmlDataService.GetCommandForToggleSwitch(ST_LIST.ID_STLIST_UPAAD2.ToString(), device.Link);
            // MHUPAAD2 and MHUPAAD5 are both built from the same ID_STLIST_MHUPAAD2OF5 entry.
            MHUPAAD2 = XmlDataService.GetCommandForToggleSwitch(ST_LIST.ID_STLIST_MHUPAAD2OF5.ToString(), device.Link);
            UPAAD5 = XmlDataService.GetCommandForToggleSwitch(ST_LIST.ID_STLIST_UPAAD5.ToString(), device.Link);
            MHUPAAD5 = XmlDataService.GetCommandForToggleSwitch(ST_LIST.ID_STLIST_MHUPAAD2OF5.ToString(), device.Link);

            var upachks = XmlDataService.GetCommandForKeyValue(ST_LIST.ID_STLIST_UPACHK.ToString(), device.Link);
            if (upachks != null)
            {
                // Clearing first makes the list hold exactly the new entries instead of appending
                // them to the old ones.
                UPACHKS.Clear();
                UPACHKS.AddRange(upachks);
            }

            var upapres = XmlDataService.GetCommandForKeyValue(ST_LIST.ID_STLIST_UPAPRE.ToString(), device.Link);
            if (upapres != null)
            {
                UPAPRES.Clear();
                UPAPRES.AddRange(upapres);
            }

            UPEENA = XmlDataService.GetCommandForToggleSwitch(ST_LIST.ID_STLIST_UPEENA.ToString(), device.Link);

            var upechks = XmlDataService.GetCommandForKeyValue(ST_LIST.ID_STLIST_UPECHK.ToString(), device.Link);
            if (upechks != null)
            {
                UPECHKS.Clear();
                UPECHKS.AddRange(upechks);
            }

            UPEAD2 = XmlDataService.GetCommandForToggleSwitch(ST_LIST.ID_STLIST_UPEAD2.ToString(), device.Link);
            // As in the UPA group, MHUPEAD2 and MHUPEAD5 share the ID_STLIST_MHUPEAD2OF5 entry.
            MHUPEAD2 = XmlDataService.GetCommandForToggleSwitch(ST_LIST.ID_STLIST_MHUPEAD2OF5.ToString(), device.Link);
            UPEAD5 = XmlDataService.GetCommandForToggleSwitch(ST_LIST.ID_STLIST_UPEAD5.ToString(), device.Link);
            MHUPEAD5 = XmlDataService.GetCommandForToggleSwitch(ST_LIST.ID_STLIST_MHUPEAD2OF5.ToString(), device.Link);

            var upepres = XmlDataService.GetCommandForKeyValue(ST_LIST.ID_STLIST_UPEPRE.ToString(), device.Link);
            if (upepres != null)
            {
                UPEPRES.Clear();
                UPEPRES.AddRange(upepres);
            }

            UPETOUPCA = XmlDataService.GetCommandForToggleSwitch(ST_LIST.ID_STLIST_UPETOUPCA.ToString(), device.Link);
        }

        /// <summary>
        /// For each setting, the first item in dcmds with the matching Name is used, and cs is
        /// consulted only when dcmds has none. If either list is null, nothing is restored and the
        /// current state stays as it is.
        /// </summary>
        public override void InitSetting(IEnumerable<DeviceSettingDto.CommandItem> dcmds, IEnumerable<DeviceSettingDto.CommandItem> cs)
        {
            if (dcmds == null || cs == null) return;
            // Example: dcmds has no _UPAENA item and cs has one with Value "True", so Checked
            // becomes true. If neither list has one, or the found item's Value is null, "false" is
            // used. Convert.ToBoolean accepts "True"/"False" in any case, matching what the
            // handlers write, and throws FormatException for other text.
            if (UPAENA != null)
                UPAENA.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._UPAENA.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._UPAENA.ToString()))?.Value ?? "false");
            // Picks the first UPACHKS entry whose Key equals the Value of any dcmds item named
            // _UPACHK, and otherwise runs the same search in cs. Example: with entries keyed "0"
            // and "1", a dcmds Value of "9" and a cs Value of "1", the "1" entry is chosen, since
            // "9" matches nothing. With no match in either list the selection becomes null, which
            // DoSelectUPACHK ignores, so nothing is reported.
            SelectUPACHK = UPACHKS?.FirstOrDefault(f => dcmds.Any(a => a.Name == DeviceSettingDto.CommandItemType._UPACHK.ToString() && a.Value == f.Key)) ?? UPACHKS?.FirstOrDefault(f => cs.Any(a => a.Name == DeviceSettingDto.CommandItemType._UPACHK.ToString() && a.Value == f.Key));
            if (UPAAD2 != null)
                UPAAD2.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._UPAAD2.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._UPAAD2.ToString()))?.Value ?? "false");
            // MHUPAAD2 and MHUPAAD5 both read the _MHUPAAD2OF5 item, so whenever both exist they
            // are restored to the same state.
            if (MHUPAAD2 != null)
                MHUPAAD2.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._MHUPAAD2OF5.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._MHUPAAD2OF5.ToString()))?.Value ?? "false");
            if (UPAAD5 != null)
                UPAAD5.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._UPAAD5.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._UPAAD5.ToString()))?.Value ?? "false");
            if (MHUPAAD5 != null)
                MHUPAAD5.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._MHUPAAD2OF5.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._MHUPAAD2OF5.ToString()))?.Value ?? "false");

            // Same two-step Key search as for UPACHK, using the _UPAPRE items.
            SelectUPAPRE = UPAPRES?.FirstOrDefault(f => dcmds.Any(a => a.Name == DeviceSettingDto.CommandItemType._UPAPRE.ToString() && a.Value == f.Key)) ?? UPAPRES?.FirstOrDefault(f => cs.Any(a => a.Name == DeviceSettingDto.CommandItemType._UPAPRE.ToString() && a.Value == f.Key));

            // The UPE group follows the same precedence and defaults as the UPA group above.
            if (UPEENA != null)
                UPEENA.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._UPEENA.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._UPEENA.ToString()))?.Value ?? "false");
            // Same two-step Key search, using the _UPECHK items.
            SelectUPECHK = UPECHKS?.FirstOrDefault(f => dcmds.Any(a => a.Name == DeviceSettingDto.CommandItemType._UPECHK.ToString() && a.Value == f.Key)) ?? UPECHKS?.FirstOrDefault(f => cs.Any(a => a.Name == DeviceSettingDto.CommandItemType._UPECHK.ToString() && a.Value == f.Key));
            if (UPEAD2 != null)
                UPEAD2.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._UPEAD2.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._UPEAD2.ToString()))?.Value ?? "false");
            // MHUPEAD2 and MHUPEAD5 both read the _MHUPEAD2OF5 item.
            if (MHUPEAD2 != null)
                MHUPEAD2.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._MHUPEAD2OF5.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._MHUPEAD2OF5.ToString()))?.Value ?? "false");
            if (UPEAD5 != null)
                UPEAD5.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._UPEAD5.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._UPEAD5.ToString()))?.Value ?? "false");
            if (MHUPEAD5 != null)
                MHUPEAD5.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._MHUPEAD2OF5.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._MHUPEAD2OF5.ToString()))?.Value ?? "false");
            // Same two-step Key search, using the _UPEPRE items.
            SelectUPEPRE = UPEPRES?.FirstOrDefault(f => dcmds.Any(a => a.Name == DeviceSettingDto.CommandItemType._UPEPRE.ToString() && a.Value == f.Key)) ?? UPEPRES?.FirstOrDefault(f => cs.Any(a => a.Name == DeviceSettingDto.CommandItemType._UPEPRE.ToString() && a.Value == f.Key));

            // Restored last, with the same dcmds-then-cs lookup and "false" default.
            if (UPETOUPCA != null)
                UPETOUPCA.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._UPETOUPCA.ToString()) ?? cs.FirstOrDefault(a => a.Name == DeviceSettingDto.CommandItemType._UPETOUPCA.ToString()))?.Value ?? "false");

        }

        /// <summary>
        /// The toolkit generates a TS_CheckedUPAENACommand property from this method for the view
        /// to bind. Value is written as "True" or "False", which InitSetting reads back with
        /// Convert.ToBoolean. Description takes the switch's OnText or OffText to match. When no
        /// handler is attached to AddOrDeleteCommandItem, nothing is recorded.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedUPAENA(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            this.AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._UPAENA.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
            });
        }

        /// <summary>
        /// Reports the chosen UPACHKS entry, with its Key as the command value and its Value as the
        /// description; the Key is what InitSetting matches when restoring. Null, including the
        /// first value from WhenAnyValue, sends nothing.
        /// </summary>
        private void DoSelectUPACHK(KeyValueBase keyValue)
        {
            if (keyValue == null) return;
            this.AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._UPACHK.ToString(),
                Value = keyValue.Key,
                Description = keyValue.Value
            });
        }

        [RelayCommand]
        private void TS_CheckedUPAAD2(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            // When this add-on is turned off, the MHUPAAD5 switch, where the model has it, is
            // cleared before the command is recorded.
            if (!switchBase.Checked && MHUPAAD5 != null)
                MHUPAAD5.Checked = false;
            // Only the _UPAAD2 item is sent from this method; no command item is sent here for the
            // switch that was just cleared.
            this.AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._UPAAD2.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
            });
        }

        /// <summary>
        /// Sends the _MHUPAAD2OF5 name, the same one TS_CheckedMHUPAAD5 sends, so both switches
        /// report under a single command name.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedMHUPAAD2(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            this.AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._MHUPAAD2OF5.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
            });
        }

        [RelayCommand]
        private void TS_CheckedUPAAD5(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            // Turning this add-on off clears MHUPAAD5 just as TS_CheckedUPAAD2 does; only the
            // _UPAAD5 item is sent from here.
            if (!switchBase.Checked && MHUPAAD5 != null)
                MHUPAAD5.Checked = false;
            this.AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._UPAAD5.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
            });
        }

        /// <summary>
        /// Reports under _MHUPAAD2OF5, the same name TS_CheckedMHUPAAD2 uses.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedMHUPAAD5(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            this.AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._MHUPAAD2OF5.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
            });
        }

        /// <summary>
        /// Reports the chosen UPAPRES entry as Key and description, in the same way as
        /// DoSelectUPACHK; null sends nothing.
        /// </summary>
        private void DoSelectUPAPRE(KeyValueBase keyValue)
        {
            if (keyValue == null) return;
            this.AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._UPAPRE.ToString(),
                Value = keyValue.Key,
                Description = keyValue.Value
            });
        }

        /// <summary>
        /// Same pattern as TS_CheckedUPAENA: "True"/"False" value with the matching On or Off text.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedUPEENA(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            this.AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._UPEENA.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
            });
        }

        /// <summary>
        /// Reports the chosen UPECHKS entry by Key, which InitSetting later matches against the
        /// _UPECHK items; null sends nothing.
        /// </summary>
        private void DoSelectUPECHK(KeyValueBase keyValue)
        {
            if (keyValue == null) return;
            this.AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._UPECHK.ToString(),
                Value = keyValue.Key,
                Description = keyValue.Value
            });
        }

        [RelayCommand]
        private void TS_CheckedUPEAD2(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            // When this add-on is turned off, MHUPEAD5, where the model has it, is cleared before
            // the command is recorded.
            if (!switchBase.Checked && MHUPEAD5 != null)
                MHUPEAD5.Checked = false;
            // Only the _UPEAD2 item is sent; no command item is sent here for the cleared MHUPEAD5
            // switch.
            this.AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._UPEAD2.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
            });
        }

        /// <summary>
        /// Sends _MHUPEAD2OF5, the same name TS_CheckedMHUPEAD5 sends.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedMHUPEAD2(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            this.AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._MHUPEAD2OF5.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
            });
        }

        [RelayCommand]
        private void TS_CheckedUPEAD5(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            // Turning this add-on off clears MHUPEAD5 just as TS_CheckedUPEAD2 does; only the
            // _UPEAD5 item is sent.
            if (!switchBase.Checked && MHUPEAD5 != null)
                MHUPEAD5.Checked = false;
            this.AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._UPEAD5.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
            });
        }

        /// <summary>
        /// Reports under _MHUPEAD2OF5, shared with TS_CheckedMHUPEAD2.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedMHUPEAD5(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            this.AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._MHUPEAD2OF5.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
            });
        }

        /// <summary>
        /// Reports the chosen UPEPRES entry by Key and description; null, including the initial
        /// WhenAnyValue value, sends nothing.
        /// </summary>
        private void DoSelectUPEPRE(KeyValueBase keyValue)
        {
            if (keyValue == null) return;
            this.AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._UPEPRE.ToString(),
                Value = keyValue.Key,
                Description = keyValue.Value
            });
        }

        /// <summary>
        /// Same pattern as the other switch handlers, under the _UPETOUPCA name that InitSetting
        /// reads back.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedUPETOUPCA(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            this.AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem()
            {
                Name = DeviceSettingDto.CommandItemType._UPETOUPCA.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
            });
        }
    }
}
