/*
 * Backs a scanning-options page. It loads the choice lists and two toggle switches for a device
 * from XmlDataService, and seeds the current selections and numeric fields from two command lists.
 * Every later change becomes a CommandItem passed to the inherited AddOrDeleteCommandItem
 * callback. Selections report at once through ReactiveUI observers set up in the constructor. The
 * three text fields report only after 200 ms without edits, and only if they pass their
 * IntegerValidation range. The toggles report through generated relay commands instead.
 * LoadXmlSetting must run before InitSetting, because InitSetting picks selections out of the
 * lists LoadXmlSetting fills.
 */
using CommunityToolkit.Mvvm.Input;
using DynamicData;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using BradeRia.Models;
using BradeRia.Helpers;
using BradeRia.Models.DeviceSettingDto;
using BradeRia.Helpers.Extensions;

namespace BradeRia.ViewModels.Pages
{
    public partial class PageScanningOptionsViewModel : PageViewModelBase
    {
        /// <summary>
        /// Selected list entries. Each is reported to AddOrDeleteCommandItem by its observer in the
        /// constructor; a null selection is ignored there.
        /// </summary>
        private KeyValueBase _selectSCNMOD;
        private KeyValueBase _selectNOMR;
        private KeyValueBase _selectMSFRAR;
        /// <summary>
        /// Toggle switches taken as returned by XmlDataService; they may be null, which InitSetting
        /// checks before use.
        /// </summary>
        private ToggleSwitchBase _CENTERAIM;
        private KeyValueBase _selectSCREENSCAN;
        private ToggleSwitchBase _BSSSWV;
        private bool _isWirelessDevice;
        private readonly XmlDataService XmlDataService;
        public GlobalVariable GlobalVariable;
        public KeyValueBase SelectSCNMOD
        {
            get => _selectSCNMOD;
            set => this.RaiseAndSetIfChanged(ref _selectSCNMOD, value);
        }

        [Helpers.Attributes.IntegerValidation(500, 9900)]
        public string ORTSET
        {
            get => _ORTSET;
            set
            {
                // 最后两位自动补充为00
                if (value is not null && value.Length == 4)
                {
                    // A four-character entry keeps only its first two characters, e.g. "1234"
                    // becomes "1200"; text of any other length is stored unchanged.
                    value = value.Substring(0, 2) + "00";
                }
                this.RaiseAndSetIfChanged(ref _ORTSET, value);
            }
        }

        [Helpers.Attributes.IntegerValidation(0, 9900)]
        public string RRDDUR
        {
            get => _RRDDUR;
            set
            {
                // 最后两位自动补充为00
                if (value is not null && value.Length == 4)
                {
                    // Same rounding as ORTSET, so any four-character value stored here ends in 00.
                    value = value.Substring(0, 2) + "00";
                }
                this.RaiseAndSetIfChanged(ref _RRDDUR, value);
            }
        }
        // 实现属性更改通知
        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        // 实现 Error 属性
        public string? Error => null;

        // 实现索引器
        public string? this[string columnName]
        {
            // Returns the localized ID_INPUT_ERROR text when RRDDUR or ORTSET is not exactly four
            // digits, e.g. "99" or "12a0"; any other column name yields no error.
            get
            {
                if (columnName == "RRDDUR")
                {
                    if (!Regex.IsMatch(RRDDUR, @"^\d{4}$"))
                    {
                        return "ID_INPUT_ERROR".GetLanguage(GlobalVariable);
                    }
                }
                if (columnName == "ORTSET")
                {
                    if (!Regex.IsMatch(ORTSET, @"^\d{4}$"))
                    {
                        return "ID_INPUT_ERROR".GetLanguage(GlobalVariable);
                    }
                }
                return null; // 如果没有错误，则返回 null
            }

        }

        /// <summary>
        /// Unlike ORTSET and RRDDUR, stored as typed with no rounding; the 1–255 range only matters
        /// when DoSENLVL validates it.
        /// </summary>
        [Helpers.Attributes.IntegerValidation(1, 255)]
        public string SENLVL
        {
            get => _SENLVL;
            set
            {
                this.RaiseAndSetIfChanged(ref _SENLVL, value);
            }
        }

        public KeyValueBase SelectNOMR
        {
            get => _selectNOMR;
            set => this.RaiseAndSetIfChanged(ref _selectNOMR, value);
        }

        public KeyValueBase SelectMSFRAR
        {
            get => _selectMSFRAR;
            set => this.RaiseAndSetIfChanged(ref _selectMSFRAR, value);
        }

        public ToggleSwitchBase CENTERAIM
        {
            get => _CENTERAIM;
            set => this.RaiseAndSetIfChanged(ref _CENTERAIM, value);
        }

        public KeyValueBase SelectSCREENSCAN
        {
            get => _selectSCREENSCAN;
            set => this.RaiseAndSetIfChanged(ref _selectSCREENSCAN, value);
        }

        public ToggleSwitchBase BSSSWV
        {
            get => _BSSSWV;
            set => this.RaiseAndSetIfChanged(ref _BSSSWV, value);
        }
        public bool IsWirelessDevice
        {
            get => _isWirelessDevice;
            set => this.RaiseAndSetIfChanged(ref _isWirelessDevice, value);
        }

        /// <summary>
        /// Option lists filled by LoadXmlSetting; they are created once and only cleared and
        /// refilled, never replaced.
        /// </summary>
        private ObservableCollection<KeyValueBase> SCNMODS { get; } = new();

        /// <summary>
        /// Defaults kept until InitSetting finds a value; they are also the first values the
        /// throttled observers see after construction.
        /// </summary>
        private string _ORTSET = "9900";
        private string _RRDDUR = "9900";
        private string _SENLVL = "140";
        private ObservableCollection<KeyValueBase> NOMRS { get; } = new();

        private ObservableCollection<KeyValueBase> MSFRARS { get; } = new();

        private ObservableCollection<KeyValueBase> SCREENSCANS { get; } = new();

        /// <summary>
        /// WhenAnyValue emits the current value on subscription, so every observer fires once at
        /// start. The four selection handlers ignore that initial null, while the three text
        /// handlers receive the defaults. Throttle waits for 200 ms without change and forwards
        /// only the last value, so typing "1", "12", "120" quickly reports just "120". Its timer
        /// runs off the UI thread, which is why ObserveOn brings each result back to the main
        /// scheduler.
        /// </summary>
        public PageScanningOptionsViewModel(XmlDataService xmlDataService, GlobalVariable globalVariable)
        {
            XmlDataService = xmlDataService;
            GlobalVariable = globalVariable;
            // 监听扫描模式选择变化
            this.WhenAnyValue(x => x.SelectSCNMOD)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(DoSelectSCNMOD);

            // 监听扫描稳定状态选择变化
            this.WhenAnyValue(x => x.SelectNOMR)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(DoSelectNOMR);

            // 监听扫描范围选择变化
            this.WhenAnyValue(x => x.SelectMSFRAR)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(DoSelectMSFRAR);

            // 监听扫描形式选择变化
            this.WhenAnyValue(x => x.SelectSCREENSCAN)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(DoSelectSCREENSCAN);

            // 监听重复扫描延迟数据变化
            this.WhenAnyValue(x => x.ORTSET)
                .Throttle(TimeSpan.FromMilliseconds(200))
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(DoORTSET);

            // 监听瞄准线时间数据变化数据变化
            this.WhenAnyValue(x => x.RRDDUR)
                .Throttle(TimeSpan.FromMilliseconds(200))
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(DoRRDDUR);

            // 监听灵敏度数据变化
            this.WhenAnyValue(x => x.SENLVL)
                .Throttle(TimeSpan.FromMilliseconds(200))
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(DoSENLVL);
        }

        public override void LoadXmlSetting(DeviceDetails device)
        {
            var scnmods = XmlDataService.GetCommandForKeyValue("ID_STLIST_SCNMOD", device.Link);
            // A null lookup keeps the previous list rather than clearing it, so options loaded for
            // an earlier device stay in place.
            if (scnmods is not null)
            {
                SCNMODS.Clear();
                SCNMODS.AddRange(scnmods);
            }
            var nomrs = XmlDataService.GetCommandForKeyValue("ID_STLIST_NOMR", device.Link);
            if (nomrs is not null)
            {
                NOMRS.Clear();
                NOMRS.AddRange(nomrs);
            }
            var msfrars = XmlDataService.GetCommandForKeyValue("ID_STLIST_MSFRAR", device.Link);
            if (msfrars is not null)
            {
                MSFRARS.Clear();
                MSFRARS.AddRange(msfrars);
            }
            // Assigned even when the lookup returns null, which is why InitSetting null-checks
            // both toggles.
            CENTERAIM = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_CENTERAIM", device.Link);
            var screenscans = XmlDataService.GetCommandForKeyValue("ID_STLIST_SCREENSCAN", device.Link);
            if (screenscans is not null)
            {
                SCREENSCANS.Clear();
                SCREENSCANS.AddRange(screenscans);
            }
            BSSSWV = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_BSSSWV", device.Link);
            // 判断是有线还是无线，无线打开以下两个选项
            if (device.Type == "Wired")
            {
                // The comparison is exact and case-sensitive; any other Type, null included, takes
                // the else branch and sets IsWirelessDevice to true.
                IsWirelessDevice = false;
            }
            else
            {
                IsWirelessDevice = true;
            }
        }

        // 来自设备端的配置
        public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
        {
            // Either list being null skips seeding entirely, leaving all selections and fields as
            // they were.
            if (dcmds is null || cs is null) return;
            // Entries in dcmds win over cs: an option is looked up first by a matching _SCNMOD
            // value in dcmds and only then in cs. If neither matches any Key, the selection
            // becomes null and DoSelectSCNMOD ignores it. A non-null selection reaches
            // AddOrDeleteCommandItem through the constructor's observer.
            SelectSCNMOD = SCNMODS?.FirstOrDefault(f => dcmds.Any(a => a.Name == CommandItemType._SCNMOD.ToString() && a.Value == f.Key))
                ?? SCNMODS?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._SCNMOD.ToString() && a.Value == f.Key));

            SelectNOMR = NOMRS?.FirstOrDefault(f => dcmds.Any(a => a.Name == CommandItemType._NOMR.ToString() && a.Value == f.Key))
                ?? NOMRS?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._NOMR.ToString() && a.Value == f.Key));

            SelectMSFRAR = MSFRARS?.FirstOrDefault(f => dcmds.Any(a => a.Name == CommandItemType._MSFRAR.ToString() && a.Value == f.Key))
                ?? MSFRARS?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._MSFRAR.ToString() && a.Value == f.Key));

            // Convert.ToBoolean accepts "True" or "false" in any case, matching the text
            // TS_CheckedCENTERAIM writes. A missing command leaves the switch off, and any other
            // text makes it throw FormatException.
            if (CENTERAIM != null)
                CENTERAIM.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._CENTERAIM.ToString())
                ?? cs.FirstOrDefault(a => a.Name == CommandItemType._CENTERAIM.ToString()))?.Value ?? "false");

            SelectSCREENSCAN = SCREENSCANS?.FirstOrDefault(f => dcmds.Any(a => a.Name == CommandItemType._SCREENSCAN.ToString() && a.Value == f.Key))
                ?? SCREENSCANS?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._SCREENSCAN.ToString() && a.Value == f.Key));

            if (BSSSWV != null)
                BSSSWV.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._BSSSWV.ToString())
                ?? cs.FirstOrDefault(a => a.Name == CommandItemType._BSSSWV.ToString()))?.Value ?? "false");
            // Falls back to the current field value. The setter still applies, so a stored "1234"
            // arrives as "1200", and the throttled observer then reports it if it validates.
            ORTSET = (dcmds.FirstOrDefault(a => a.Name == CommandItemType._ORTSET.ToString())
               ?? cs.FirstOrDefault(a => a.Name == CommandItemType._ORTSET.ToString()))?.Value ?? _ORTSET;

            RRDDUR = (dcmds.FirstOrDefault(a => a.Name == CommandItemType._RRDDUR.ToString())
                ?? cs.FirstOrDefault(a => a.Name == CommandItemType._RRDDUR.ToString()))?.Value ?? _RRDDUR;

            SENLVL = (dcmds.FirstOrDefault(a => a.Name == CommandItemType._SENLVL.ToString())
               ?? cs.FirstOrDefault(a => a.Name == CommandItemType._SENLVL.ToString()))?.Value ?? _SENLVL;
        }

        /// <summary>
        /// Reached only through the throttled ORTSET observer, with the value as stored by the
        /// setter.
        /// </summary>
        private void DoORTSET(string str)
        {
            if (str is null || !Validator.TryValidateProperty(str, new ValidationContext(this) { MemberName = nameof(ORTSET) }, null)) return;
            // A value outside its IntegerValidation range is shown with the attribute's message by
            // the binding but never recorded. The raw text serves as both the command value and its description.
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._ORTSET.ToString(), Value = str, Description = str });
        }
        private void DoRRDDUR(string str)
        {
            // Checks the 0–9900 IntegerValidation range through the data-annotations Validator;
            // null or out-of-range text is dropped silently.
            if (str is null || !Validator.TryValidateProperty(str, new ValidationContext(this) { MemberName = nameof(RRDDUR) }, null)) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._RRDDUR.ToString(), Value = str, Description = str });
        }
        private void DoSENLVL(string str)
        {
            // Same gate with the 1–255 range, so "0" or "300" never reaches the callback.
            if (str is null || !Validator.TryValidateProperty(str, new ValidationContext(this) { MemberName = nameof(SENLVL) }, null)) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._SENLVL.ToString(), Value = str, Description = str });
        }

        /// <summary>
        /// Key becomes the command value and Value the displayed description; InitSetting later
        /// matches stored commands back to options by Key.
        /// </summary>
        private void DoSelectSCNMOD(KeyValueBase keyValue)
        {
            if (keyValue is null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._SCNMOD.ToString(), Value = keyValue.Key, Description = keyValue.Value });
        }
        private void DoSelectNOMR(KeyValueBase keyValue)
        {
            if (keyValue is null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._NOMR.ToString(), Value = keyValue.Key, Description = keyValue.Value });
        }
        private void DoSelectMSFRAR(KeyValueBase keyValue)
        {
            if (keyValue is null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._MSFRAR.ToString(), Value = keyValue.Key, Description = keyValue.Value });
        }

        private void DoSelectSCREENSCAN(KeyValueBase keyValue)
        {
            if (keyValue is null) return;
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._SCREENSCAN.ToString(), Value = keyValue.Key, Description = keyValue.Value });
        }

        /// <summary>
        /// [RelayCommand] generates an ICommand for this method that the view invokes with the
        /// switch; Checked is read as it stands when the command runs.
        /// </summary>
        [RelayCommand]private void TS_CheckedCENTERAIM(ToggleSwitchBase switchBase)
        {
            if (switchBase is null) return;
            // Interpolating a bool yields "True" or "False", which Convert.ToBoolean in
            // InitSetting reads back.
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._CENTERAIM.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked? switchBase.OnText: switchBase.OffText}) ;
        }

        [RelayCommand]private void TS_CheckedBSSSWV(ToggleSwitchBase switchBase)
        {
            if (switchBase is null) return;
            // The description follows the switch's own on or off text, so it changes with the
            // switch's wording, not with the command value.
            AddOrDeleteCommandItem?.Invoke(new CommandItem { Name = CommandItemType._BSSSWV.ToString(), Value = $"{switchBase.Checked}", Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText });
        }
    }
}
