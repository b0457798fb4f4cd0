/*
 * Offers the interface types a device supports, read from XML data, and reports the chosen one as
 * an _INTERF command item. Every change of SelectINTERF is observed on the main thread and handed
 * to AddOrDeleteCommandItem. LoadXmlSetting must fill the list before InitSetting picks the
 * starting selection. The device's own commands are tried first, then the second set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using DynamicData;
using BradeRia.Helpers;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using ReactiveUI;

namespace BradeRia.ViewModels.Pages;

public class PageCommunicationsViewModel : PageViewModelBase
{
    private KeyValueBase _selectINTERF;

    public KeyValueBase SelectINTERF
    {
        get => _selectINTERF;
        set => this.RaiseAndSetIfChanged(ref _selectINTERF, value);
    }

    private ObservableCollection<KeyValueBase> INTERFS { get; } = new();

    public PageCommunicationsViewModel(XmlDataService xmlDataService)
    {
        XmlDataService = xmlDataService;
        // WhenAnyValue also emits the current value at subscription, which is null here;
        // SwitchInterfaceType ignores that.
        this.WhenAnyValue(x => x.SelectINTERF).ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(SwitchInterfaceType);
    }

    private readonly XmlDataService XmlDataService;

    public override void LoadXmlSetting(DeviceDetails device)
    {
        List<KeyValueBase> interfs = XmlDataService.GetCommandForKeyValue("ID_STLIST_INTERF", device.Link);
        if (device.Type == "Wired" && interfs != null)
        {
            // Wired devices lose the entries keyed 3, 6, 7 and 8.
            var removeItems = interfs.Where(t => t.Key == "3" || t.Key == "6" || t.Key == "7"||t.Key=="8").ToList();
            interfs.Remove(removeItems);
        }

        if (interfs != null)
        {
            // The list is replaced only when data came back, so a null result keeps the previous
            // choices.
            INTERFS.Clear();
            INTERFS.AddRange(interfs);
        }
    }

    private void SwitchInterfaceType(KeyValueBase keyValue)
    {
        if (keyValue == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem()
        {
            Name = CommandItemType._INTERF.ToString(), Value = keyValue.Key,
            Description = keyValue.Value
        });
    }

    public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
    {
        if (dcmds == null || cs == null) return;
        // Setting SelectINTERF fires the subscription, so InitSetting also sends the item again.
        // When neither set matches, the selection becomes null and nothing is sent.
        SelectINTERF = INTERFS?.FirstOrDefault(f =>
                dcmds
                    .Any(a =>
                        a.Name == CommandItemType._INTERF.ToString() &&
                        a.Value == f.Key
                    )
        ) ?? INTERFS?.FirstOrDefault(f => cs.Any(a => a.Name == CommandItemType._INTERF.ToString() && a.Value == f.Key)
        );
    }
}
