/*
 * Presents a two-level offline device catalogue read from a bundled XML asset. LoadXml
 * deserializes one of two catalogues, chosen by language, replaces each top-level entry's Name
 * with localized text, fills FirstLevelMenus and selects the first entry. Two throttled observers
 * then refill SecondLevelMenus. A change of FirstLevelMenu lists that entry's children, and a
 * change of SearchText lists the matching children across all entries. Whichever observer fired
 * last decides what the second list shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DynamicData;
using BradeRia.Helpers;
using BradeRia.Helpers.Extensions;
using BradeRia.Models;
using Microsoft.Extensions.DependencyInjection;
using ReactiveUI;
using System.Collections.ObjectModel;
using System.Reactive;
using System.Reactive.Linq;

namespace BradeRia.ViewModels
{
    public class POutlineDeviceViewModel : NavigateViewModelBase
    {
        private string _searchText;
        public string SearchText
        {
            get => _searchText;
            set => this.RaiseAndSetIfChanged(ref _searchText, value);
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get => _isBusy;
            set => this.RaiseAndSetIfChanged(ref _isBusy, value);
        }

        public GlobalVariable GlobalVariable;

        private readonly XmlDataService XmlDataService;

        public override string TitleText { get; set; }

        private DeviceDetails _firstLevelMenu;
        public DeviceDetails FirstLevelMenu
        {
            get => _firstLevelMenu;
            set => this.RaiseAndSetIfChanged(ref _firstLevelMenu, value);
        }
        public ObservableCollection<DeviceDetails> FirstLevelMenus { get; } = new ObservableCollection<DeviceDetails>();

        private DeviceDetails _secondLevelMenu;
        public DeviceDetails SecondLevelMenu
        {
            get => _secondLevelMenu;
            set => this.RaiseAndSetIfChanged(ref _secondLevelMenu, value);
        }
        public ObservableCollection<DeviceDetails> SecondLevelMenus { get; } = new ObservableCollection<DeviceDetails>();

        public override NavigateViewModelBase NavigatePreviousView
        {
            get
            {
                return App.Host.Services.GetRequiredService<PHomeViewModel>();
            }
            set { }
        }

        public POutlineDeviceViewModel(GlobalVariable globalVariable, XmlDataService xmlDataService)
        {
            GlobalVariable = globalVariable;
            this.XmlDataService = xmlDataService;

            this.TitleText = $"< {"ID_STRING_OFFLINE".GetLanguage(globalVariable)}";

            LoadXml();

            // Selection changes wait for 10 ms of quiet before children are listed. LoadXml has
            // already set FirstLevelMenu, so the first emission fills SecondLevelMenus for the
            // first entry.
            this.WhenAnyValue(x => x.FirstLevelMenu).Throttle(TimeSpan.FromMilliseconds(10)).ObserveOn(RxApp.MainThreadScheduler).Subscribe(DoGetDeviceDetails);

            // The search runs once typing has stopped for 200 ms. The initial null value is
            // ignored by DoSearchDevice.
            this.WhenAnyValue(x => x.SearchText).Throttle(TimeSpan.FromMilliseconds(200)).ObserveOn(RxApp.MainThreadScheduler).Subscribe(DoSearchDevice);
            // LoadXml has already selected the first entry, so this assigns the same value and
            // raises no change.
            InitMenu();
        }

        private void InitMenu()
        {
            FirstLevelMenu = FirstLevelMenus.FirstOrDefault();
        }

        private void DoSearchDevice(string name)
        {
            // An empty string passes this check and matches every child, because Contains with an
            // empty string is true. The matching is case-sensitive.
            if (FirstLevelMenus.Count > 0 && name != null)
            {
                SecondLevelMenus.Clear();
                var list = new List<DeviceDetails>();
                foreach (var item in FirstLevelMenus)
                {
                    list.AddRange(item.ChildDevices);
                }
                if (list != null)
                {
                    foreach (var item in list.Where(w => w.Name.Contains(name)).OrderBy(o => o.Name))
                    {
                        SecondLevelMenus.Add(item);
                    }
                }
            }
        }

        private void DoGetDeviceDetails(DeviceDetails model)
        {
            if (model != null)
            {
                if (FirstLevelMenus.Count > 0)
                {
                    SecondLevelMenus.Clear();

                    // Entries are matched by Name rather than by reference, so if two top-level
                    // entries share a name, the first one's children are shown.
                    var firstModel = FirstLevelMenus.FirstOrDefault(w => w.Name == model.Name);

                    if (firstModel != null)
                    {
                        foreach (var item in firstModel.ChildDevices.OrderBy(o=>o.Name))
                        {
                            SecondLevelMenus.Add(item);
                        }
                    }
                }
            }
        }

        public void LoadXml()
        {
            FirstLevelMenus.Clear();
            DeviceRoot? deviceRoot;
            // The file is chosen by the name of LanguageTypeDefault: exactly cn selects one asset,
            // and any other name selects the other.
            if (this.GlobalVariable.LanguageTypeDefault.Name == "cn")
                deviceRoot = this.XmlDataService.Deserialize<DeviceRoot>(new Uri("avares://DALNERIX Scan Product Software/Assets/Datas/devicesinfoOffLine.xml"));
            else
                deviceRoot = this.XmlDataService.Deserialize<DeviceRoot>(new Uri("avares://DALNERIX Scan Product Software/Assets/Datas/devicesinfoOffLineAbroad.xml"));

            if (deviceRoot != null)
            {
                this.FirstLevelMenus.AddRange(deviceRoot.Devices.Select(s =>
                {
                    // The entry's LangId is looked up among LanguagePropertys by Name. With no
                    // match, or no properties loaded, the Name becomes an empty string. Select
                    // changes the deserialized objects themselves, and ToList runs it before
                    // AddRange.
                    s.Name = this.GlobalVariable.LanguagePropertys?.FirstOrDefault(f => f.Name == s.LangId)?.Text ?? string.Empty;
                    return s;
                }).ToList());

                InitMenu();
            }
        }
    }
}
