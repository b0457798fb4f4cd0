/*
 * Maps a device's barcode settings to command items for one settings page, using toggle switches
 * and three key/value choice lists. LoadXmlSetting builds the switches and fills the option lists
 * from XmlDataService for the device's link. InitSetting then sets each switch and selection from
 * the command lists it is given. User changes flow back through relay commands for switches and
 * through property subscriptions for the three selections. Each path builds a CommandItem and
 * hands it to AddOrDeleteCommandItem, if set. LoadXmlSetting must run before InitSetting:
 * InitSetting skips switches that are still null and matches selections only against options
 * already loaded.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DynamicData;
using BradeRia.Helpers;
using BradeRia.Models;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using BradeRia.Models.DeviceSettingDto;

namespace BradeRia.ViewModels.Pages
{
    public partial class PageCode11_128_39ViewModel : PageViewModelBase
    {
        #region Property

        /// <summary>
        /// Null until LoadXmlSetting assigns it, and InitSetting leaves it alone while null; the
        /// same holds for every switch below.
        /// </summary>
        private ToggleSwitchBase _C11ENA;
        public ToggleSwitchBase C11ENA { get => _C11ENA; set => this.RaiseAndSetIfChanged(ref _C11ENA, value); }

        /// <summary>
        /// Options for SelectC11CHK. LoadXmlSetting refills this instance in place and never
        /// replaces it, and InitSetting searches it by key to pick the selection.
        /// </summary>
        private ObservableCollection<KeyValueBase> C11CHKS { get; } = new();

        private KeyValueBase _selectC11CHK;
        /// <summary>
        /// Setting this, from the view or from InitSetting, reaches DoSelectC11CHK through the
        /// subscription made in the constructor.
        /// </summary>
        public KeyValueBase SelectC11CHK { get => _selectC11CHK; set => this.RaiseAndSetIfChanged(ref _selectC11CHK, value); }

        private ToggleSwitchBase _C11TCK;
        public ToggleSwitchBase C11TCK { get => _C11TCK; set => this.RaiseAndSetIfChanged(ref _C11TCK, value); }

        /// <summary>
        /// The backing field has a double underscore because the property name already begins with
        /// one.
        /// </summary>
        private ToggleSwitchBase __128ENA;
        public ToggleSwitchBase _128ENA { get => __128ENA; set => this.RaiseAndSetIfChanged(ref __128ENA, value); }


        private ToggleSwitchBase __128FNC1;
        public ToggleSwitchBase _128FNC1 { get => __128FNC1; set => this.RaiseAndSetIfChanged(ref __128FNC1, value); }

        private ToggleSwitchBase __128FNC4;
        public ToggleSwitchBase _128FNC4 { get => __128FNC4; set => this.RaiseAndSetIfChanged(ref __128FNC4, value); }

        private ToggleSwitchBase _C39ENA;
        public ToggleSwitchBase C39ENA { get => _C39ENA; set => this.RaiseAndSetIfChanged(ref _C39ENA, value); }

        /// <summary>
        /// Options for SelectC39CHK, refilled in place by LoadXmlSetting and searched by key in
        /// InitSetting.
        /// </summary>
        private ObservableCollection<KeyValueBase> C39CHKS { get; } = new();
        private KeyValueBase _selectC39CHK;
        public KeyValueBase SelectC39CHK { get => _selectC39CHK; set => this.RaiseAndSetIfChanged(ref _selectC39CHK, value); }

        /// <summary>
        /// Options for SelectC39PBT, refilled in place by LoadXmlSetting and searched by key in
        /// InitSetting.
        /// </summary>
        private ObservableCollection<KeyValueBase> C39PBTS { get; } = new();
        private KeyValueBase _selectC39PBT;
        public KeyValueBase SelectC39PBT { get => _selectC39PBT; set => this.RaiseAndSetIfChanged(ref _selectC39PBT, value); }

        private ToggleSwitchBase _C39ASC;
        public ToggleSwitchBase C39ASC { get => _C39ASC; set => this.RaiseAndSetIfChanged(ref _C39ASC, value); }

        private ToggleSwitchBase _C39E32;
        public ToggleSwitchBase C39E32 { get => _C39E32; set => this.RaiseAndSetIfChanged(ref _C39E32, value); }

        private ToggleSwitchBase _C39S32;
        public ToggleSwitchBase C39S32 { get => _C39S32; set => this.RaiseAndSetIfChanged(ref _C39S32, value); }

        private ToggleSwitchBase _C93ENA;
        public ToggleSwitchBase C93ENA { get => _C93ENA; set => this.RaiseAndSetIfChanged(ref _C93ENA, value); }

        private ToggleSwitchBase _IBTENA;
        public ToggleSwitchBase IBTENA { get => _IBTENA; set => this.RaiseAndSetIfChanged(ref _IBTENA, value); }

        private ToggleSwitchBase _GS1ENA;
        public ToggleSwitchBase GS1ENA { get => _GS1ENA; set => this.RaiseAndSetIfChanged(ref _GS1ENA, value); }

        private ToggleSwitchBase _GS1UCCEAN;
        public ToggleSwitchBase GS1UCCEAN { get => _GS1UCCEAN; set => this.RaiseAndSetIfChanged(ref _GS1UCCEAN, value); }
        #endregion

        /// <summary>
        /// LoadXmlSetting uses it to build the switches and option lists for a device.
        /// </summary>
        private readonly XmlDataService XmlDataService;
        public PageCode11_128_39ViewModel(XmlDataService xmlDataService)
        {
            this.XmlDataService = xmlDataService;

            // WhenAnyValue also emits the current value, null at construction, and the handler
            // ignores null. ObserveOn runs the handler on the UI scheduler.
            this.WhenAnyValue(x => x.SelectC11CHK).ObserveOn(ReactiveUI.RxApp.MainThreadScheduler).Subscribe(DoSelectC11CHK);
            this.WhenAnyValue(x => x.SelectC39CHK).ObserveOn(ReactiveUI.RxApp.MainThreadScheduler).Subscribe(DoSelectC39CHK);
            this.WhenAnyValue(x => x.SelectC39PBT).ObserveOn(ReactiveUI.RxApp.MainThreadScheduler).Subscribe(DoSelectC39PBT);

        }

        /// <summary>
        /// Each switch is replaced with a new object on every call, so any Checked state set
        /// earlier is lost until InitSetting runs again.
        /// </summary>
        public override void LoadXmlSetting(DeviceDetails device)
        {
            // InitSetting tolerates a null result here by skipping the switch.
            C11ENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_C11ENA", device.Link);

            var c11chks = XmlDataService.GetCommandForKeyValue("ID_STLIST_C11CHK", device.Link);
            // A null result keeps the previous options. Otherwise Clear plus AddRange swaps the
            // contents so the same bound collection instance stays in use.
            if (c11chks != null)
            {
                C11CHKS.Clear();
                C11CHKS.AddRange(c11chks);
            }
            C11TCK = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_C11TCK", device.Link);

            //Code128 & Code39
            _128ENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_128ENA", device.Link);
            // The FNC1 and FNC4 switches load the same way as the enable switch, each by its own
            // ID.
            _128FNC1 = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_128FNC1", device.Link);
            _128FNC4 = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_128FNC4", device.Link);
            C39ENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_C39ENA", device.Link);
            // Loaded the same way as the Code 11 list. Old options survive if the service returns
            // null.
            var c39chks = XmlDataService.GetCommandForKeyValue("ID_STLIST_C39CHK", device.Link);
            if (c39chks != null)
            {
                C39CHKS.Clear();
                C39CHKS.AddRange(c39chks);
            }
            // Options for SelectC39PBT follow the same null-keeps-old rule.
            var c39pbts = XmlDataService.GetCommandForKeyValue("ID_STLIST_C39PBT", device.Link);
            if (c39pbts != null)
            {
                C39PBTS.Clear();
                C39PBTS.AddRange(c39pbts);
            }
            // The remaining switches are independent lookups, so their order here does not matter.
            C39ASC = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_C39ASC", device.Link);
            C39E32 = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_C39E32", device.Link);
            C39S32 = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_C39S32", device.Link);

            //ID_STLIST_C93ENA
            C93ENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_C93ENA", device.Link);
            //ID_STLIST_IBTENA
            IBTENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_IBTENA", device.Link);
            //GS1
            GS1ENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_GS1ENA", device.Link);
            GS1UCCEAN = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_GS1UCCEAN", device.Link);
        }

        /// <summary>
        /// For each setting, a value in dcmds wins over one in cs. For example, if dcmds has
        /// _C11ENA "True" and cs has "False", C11ENA becomes checked. If neither list has the name,
        /// "false" is used.
        /// </summary>
        public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
        {
            // If either list is null, nothing is set, and the switches and selections keep their
            // current state.
            if (dcmds == null || cs == null) return;

            #region C11
            // Convert.ToBoolean accepts "True" or "False" in any case. Any other stored text
            // throws FormatException and stops the remaining assignments.
            if (C11ENA != null)
                C11ENA.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._C11ENA.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._C11ENA.ToString())?.Value ?? "false");

            // This picks the first option, in C11CHKS order, whose key equals the value of any
            // _C11CHK entry in dcmds. Only if none matches is cs tried the same way. If neither
            // matches, the selection becomes null. A non-null result triggers DoSelectC11CHK,
            // which reports the chosen key as a command item.
            SelectC11CHK = C11CHKS?.FirstOrDefault(f => dcmds.Any(a => a.Name == CommandItemType._C11CHK.ToString() && a.Value == f.Key))
                ?? C11CHKS?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._C11CHK.ToString() && a.Value == f.Key));

            // Same lookup as C11ENA: dcmds first, then cs, then false.
            if (C11TCK != null)
                C11TCK.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._C11TCK.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._C11TCK.ToString())?.Value ?? "false");
            #endregion

            #region Code128 & Code39
            // Each Code 128 switch is read by its own CommandItemType name, with the same
            // dcmds-then-cs-then-false order.
            if (_128ENA != null)
                _128ENA.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._128ENA.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._128ENA.ToString())?.Value ?? "false");
            if (_128FNC1 != null)
                _128FNC1.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._128FNC1.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._128FNC1.ToString())?.Value ?? "false");
            if (_128FNC4 != null)
                _128FNC4.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._128FNC4.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._128FNC4.ToString())?.Value ?? "false");
            if (C39ENA != null)
                C39ENA.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._C39ENA.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._C39ENA.ToString())?.Value ?? "false");

            // Same option-order match as SelectC11CHK, over C39CHKS and the _C39CHK name.
            SelectC39CHK = C39CHKS?.FirstOrDefault(f => dcmds.Any(a => a.Name == CommandItemType._C39CHK.ToString() && a.Value == f.Key))
            ?? C39CHKS?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._C39CHK.ToString() && a.Value == f.Key));

            // Same match over C39PBTS and the _C39PBT name. A key found in neither list leaves the
            // selection null, so no command item is emitted.
            SelectC39PBT = C39PBTS?.FirstOrDefault(f => dcmds.Any(a => a.Name == CommandItemType._C39PBT.ToString() && a.Value == f.Key))
            ?? C39PBTS?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._C39PBT.ToString() && a.Value == f.Key));

            // The remaining switches follow the same pattern, and each one is skipped if
            // LoadXmlSetting left it null.
            if (C39ASC != null)
                C39ASC.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._C39ASC.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._C39ASC.ToString())?.Value ?? "false");
            if (C39E32 != null)
                C39E32.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._C39E32.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._C39E32.ToString())?.Value ?? "false");
            if (C39S32 != null)
                C39S32.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._C39S32.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._C39S32.ToString())?.Value ?? "false");
            if (C93ENA != null)
                C93ENA.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._C93ENA.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._C93ENA.ToString())?.Value ?? "false");
            if (IBTENA != null)
                IBTENA.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._IBTENA.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._IBTENA.ToString())?.Value ?? "false");
            if (GS1ENA != null)
                GS1ENA.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._GS1ENA.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._GS1ENA.ToString())?.Value ?? "false");
            if (GS1UCCEAN != null)
                GS1UCCEAN.Checked = Convert.ToBoolean(dcmds.FirstOrDefault(a => a.Name == CommandItemType._GS1UCCEAN.ToString())?.Value ?? cs.FirstOrDefault(a => a.Name == CommandItemType._GS1UCCEAN.ToString())?.Value ?? "false");
            #endregion

        }

        #region C11
        /// <summary>
        /// The RelayCommand generator exposes this as TS_CheckedC11ENACommand, and the view passes
        /// the switch as the parameter. The bool interpolates to "True" or "False", the same text
        /// InitSetting parses back. The description is the switch's OnText or OffText, matching its
        /// state.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedC11ENA(ToggleSwitchBase? switchBase)
        {
            // A null command parameter is ignored.
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._C11ENA.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }
        /// <summary>
        /// Called by the SelectC11CHK subscription. The option's Key becomes the command value and
        /// its Value becomes the description. A null selection emits nothing.
        /// </summary>
        private void DoSelectC11CHK(KeyValueBase? keyValue)
        {
            if (keyValue == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._C11CHK.ToString(), Value = keyValue.Key, Description = keyValue.Value });
        }

        /// <summary>
        /// Exposed as TS_CheckedC11TCKCommand and built the same way as the C11ENA item.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedC11TCK(ToggleSwitchBase? switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._C11TCK.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }
        #endregion

        #region Code128 & Code39
        /// <summary>
        /// The generated command is TS_Checked_128ENACommand, named after the method as written.
        /// </summary>
        [RelayCommand]
        private void TS_Checked_128ENA(ToggleSwitchBase? switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._128ENA.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }

        /// <summary>
        /// Exposed as TS_Checked_128FNC1Command and reports "True" or "False" under the _128FNC1
        /// name.
        /// </summary>
        [RelayCommand]
        private void TS_Checked_128FNC1(ToggleSwitchBase? switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._128FNC1.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }

        /// <summary>
        /// Exposed as TS_Checked_128FNC4Command and reports under the _128FNC4 name.
        /// </summary>
        [RelayCommand]
        private void TS_Checked_128FNC4(ToggleSwitchBase? switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._128FNC4.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }

        /// <summary>
        /// Exposed as TS_CheckedC39ENACommand and reports under the _C39ENA name.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedC39ENA(ToggleSwitchBase? switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._C39ENA.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }
        /// <summary>
        /// Called by the SelectC39CHK subscription. It reports the option key under _C39CHK and
        /// ignores null.
        /// </summary>
        private void DoSelectC39CHK(KeyValueBase? keyValue)
        {
            if (keyValue == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._C39CHK.ToString(), Value = keyValue.Key, Description = keyValue.Value });
        }
        /// <summary>
        /// Called by the SelectC39PBT subscription. It reports the option key under _C39PBT and
        /// ignores null.
        /// </summary>
        private void DoSelectC39PBT(KeyValueBase? keyValue)
        {
            if (keyValue == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._C39PBT.ToString(), Value = keyValue.Key, Description = keyValue.Value });
        }

        /// <summary>
        /// Exposed as TS_CheckedC39ASCCommand and reports under the _C39ASC name.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedC39ASC(ToggleSwitchBase? switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._C39ASC.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }

        /// <summary>
        /// Exposed as TS_CheckedC39E32Command and reports under the _C39E32 name.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedC39E32(ToggleSwitchBase? switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._C39E32.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }

        /// <summary>
        /// Exposed as TS_CheckedC39S32Command and reports under the _C39S32 name.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedC39S32(ToggleSwitchBase? switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._C39S32.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }

        /// <summary>
        /// Exposed as TS_CheckedC93ENACommand and reports under the _C93ENA name.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedC93ENA(ToggleSwitchBase? switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._C93ENA.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }

        /// <summary>
        /// Exposed as TS_CheckedIBTENACommand and reports under the _IBTENA name.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedIBTENA(ToggleSwitchBase? switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._IBTENA.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }

        /// <summary>
        /// Exposed as TS_CheckedGS1ENACommand and reports under the _GS1ENA name.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedGS1ENA(ToggleSwitchBase? switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._GS1ENA.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }

        /// <summary>
        /// Exposed as TS_CheckedGS1UCCEANCommand and reports under the _GS1UCCEAN name.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedGS1UCCEAN(ToggleSwitchBase? switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._GS1UCCEAN.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }
        #endregion

    }
}
