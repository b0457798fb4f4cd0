/*
 * Backs a device settings page with four MSI Plessey options: two on/off switches and two pick
 * lists, whose choices are read from XML for each device. LoadXmlSetting builds the switches and
 * list items from XmlDataService. InitSetting then sets their current state from two command
 * lists, so it should run after loading. Each change becomes a CommandItem named after a
 * CommandItemType member and passed to AddOrDeleteCommandItem. A change can come from a toggle
 * command or from a new selection observed through WhenAnyValue.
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

namespace BradeRia.ViewModels.Pages
{
    public partial class PageMSIPlesseyViewModel : PageViewModelBase
    {
        #region Setting MSIENA Properties
        private ToggleSwitchBase _MSIENA;
        public ToggleSwitchBase MSIENA
        {
            get => _MSIENA;
            set => this.RaiseAndSetIfChanged(ref _MSIENA, value);
        }
        #endregion
        #region Setting MSICHK Properties
        private KeyValueBase _selectMSICHK;
        public KeyValueBase SelectMSICHK
        {
            get => _selectMSICHK;
            set => this.RaiseAndSetIfChanged(ref _selectMSICHK, value);
        }

        ObservableCollection<KeyValueBase> MSICHKS { get; } = new();
        #endregion
        #region Setting MSITCK Properties
        private ToggleSwitchBase _MSITCK;
        public ToggleSwitchBase MSITCK
        {
            get => _MSITCK;
            set => this.RaiseAndSetIfChanged(ref _MSITCK, value);
        }
        #endregion
        #region Setting MSICDA Properties
        private KeyValueBase _selectMSICDA;
        public KeyValueBase SelectMSICDA
        {
            get => _selectMSICDA;
            set => this.RaiseAndSetIfChanged(ref _selectMSICDA, value);
        }

        ObservableCollection<KeyValueBase> MSICDAS { get; } = new();
        #endregion
        private readonly XmlDataService XmlDataService;

        public PageMSIPlesseyViewModel(XmlDataService xmlDataService) 
        {
            XmlDataService = xmlDataService;
            // WhenAnyValue also emits the current value when it subscribes, which is null at
            // first, and the handlers ignore it. Each later emission sends a command item,
            // including the ones caused by InitSetting.
            this.WhenAnyValue(x => x.SelectMSICHK)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(DoSelectMSICHK);
            this.WhenAnyValue(x => x.SelectMSICDA)
                .ObserveOn(RxApp.MainThreadScheduler)
                .Subscribe(DoSelectMSICDA);
        }

        public override void LoadXmlSetting(DeviceDetails device)
        {
            // Either switch may be null after loading, so InitSetting checks both before use.
            MSIENA = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_MSIENA", device.Link);
            var msichks = XmlDataService.GetCommandForKeyValue("ID_STLIST_MSICHK", device.Link);
            // A null result keeps the previous options instead of emptying the list.
            if (msichks != null)
            {
                MSICHKS.Clear();
                MSICHKS.AddRange(msichks);
            }
            MSITCK = XmlDataService.GetCommandForToggleSwitch("ID_STLIST_MSITCK", device.Link);
            var msicdas = XmlDataService.GetCommandForKeyValue("ID_STLIST_MSICDA", device.Link);
            if (msicdas != null)
            {
                MSICDAS.Clear();
                MSICDAS.AddRange(msicdas);
            }
        }

        public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
        {
            // For each setting dcmds is searched before cs, and either list being null skips all
            // initialisation.
            if (dcmds == null || cs == null) return;
            if (MSIENA is { } msiena)
                msiena.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._MSIENA.ToString()) ?? cs.FirstOrDefault(a => a.Name == CommandItemType._MSIENA.ToString()))?.Value ?? "false");
            // Picks the first option whose Key equals a _MSICHK value in dcmds, else one in cs,
            // else null. The assignment then reaches DoSelectMSICHK through the subscription.
            SelectMSICHK = MSICHKS?.FirstOrDefault(f => dcmds.Any(a => a.Name == CommandItemType._MSICHK.ToString() && a.Value == f.Key)) ?? MSICHKS?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._MSICHK.ToString() && a.Value == f.Key));
            if (MSITCK is { } msitck)
                msitck.Checked = Convert.ToBoolean((dcmds.FirstOrDefault(a => a.Name == CommandItemType._MSITCK.ToString()) ?? cs.FirstOrDefault(a => a.Name == CommandItemType._MSITCK.ToString()))?.Value ?? "false");
            SelectMSICDA = MSICDAS?.FirstOrDefault(f => dcmds.Any(a => a.Name == CommandItemType._MSICDA.ToString() && a.Value == f.Key)) ?? MSICDAS?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._MSICDA.ToString() && a.Value == f.Key));
        }
        
        /// <summary>
        /// RelayCommand generates a command property for this method, which the view can bind a
        /// switch to.
        /// </summary>
        [RelayCommand]
        private void TS_CheckedMSIENA(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            // Value is the bool as text, True or False, and Description is the switch's label for
            // that state.
            AddOrDeleteCommandItem?.Invoke(new()
            {
                Name = CommandItemType._MSIENA.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
            });
        }

        /// <summary>
        /// Runs on the main thread scheduler for each non-null SelectMSICHK and sends the key as
        /// Value and its display text as Description.
        /// </summary>
        private void DoSelectMSICHK(KeyValueBase keyValue)
        {
            if (keyValue == null) return;
            AddOrDeleteCommandItem?.Invoke(new()
            {
                Name = CommandItemType._MSICHK.ToString(),
                Value = keyValue.Key,
                Description = keyValue.Value
            });
        }

        [RelayCommand]
        private void TS_CheckedMSITCK(ToggleSwitchBase switchBase)
        {
            if (switchBase == null) return;
            AddOrDeleteCommandItem?.Invoke(new()
            {
                Name = CommandItemType._MSITCK.ToString(),
                Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
            });
        }
        /// <summary>
        /// Works like DoSelectMSICHK, but for the _MSICDA setting and its list.
        /// </summary>
        private void DoSelectMSICDA(KeyValueBase keyValue)
        {
            if (keyValue == null) return;
            AddOrDeleteCommandItem?.Invoke(new()
            {
                Name = CommandItemType._MSICDA.ToString(),
                Value = keyValue.Key,
                Description = keyValue.Value
            });
        }
    }
}
