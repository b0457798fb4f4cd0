/*
 * Lets the user pick one entry from each of two RS232 option lists and reports each pick as a
 * command item. LoadXmlSetting fills the two private lists from XmlDataService for the device's
 * link. InitSetting then restores the selections by matching stored command values against list
 * keys. Each selected property is watched by a subscription set up in the constructor, so every
 * non-null selection is sent through AddOrDeleteCommandItem. LoadXmlSetting should run before
 * InitSetting, since InitSetting only searches what the lists already hold.
 */
using System;
using System.Collections.Generic;
using BradeRia.Models;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using DynamicData;
using BradeRia.Helpers;
using ReactiveUI;
using BradeRia.Models.DeviceSettingDto;

namespace BradeRia.ViewModels.Pages;

public class PageRS232SettingsViewModel : PageViewModelBase
{
    public KeyValueBase Select_232BADS
    {
        get => _select_232BADS;
        set => this.RaiseAndSetIfChanged(ref _select_232BADS, value);
    }

    public KeyValueBase Select_232PARS
    {
        get => _select_232PARS;
        set => this.RaiseAndSetIfChanged(ref _select_232PARS, value);
    }

    private KeyValueBase _select_232BADS;
    private KeyValueBase _select_232PARS;

    /// <summary>
    /// The lists are refilled in place with Clear and AddRange, so the same instances persist for
    /// the view model's lifetime.
    /// </summary>
    private ObservableCollection<KeyValueBase> _232BADS { get; } = new ObservableCollection<KeyValueBase>();
    private ObservableCollection<KeyValueBase> _232PARS { get; } = new ObservableCollection<KeyValueBase>();
    private readonly XmlDataService XmlDataService;

    public PageRS232SettingsViewModel(XmlDataService xmlDataService)
    {
        XmlDataService = xmlDataService;
        // WhenAnyValue emits the current value on subscribe, so the initial null arrives at once;
        // DoSelect_232BADS returns early on null rather than sending an empty command.
        this.WhenAnyValue(x => x.Select_232BADS)
            .ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(DoSelect_232BADS);
        this.WhenAnyValue(x => x.Select_232PARS)
            .ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(DoSelect_232PARS);
    }

    public override void LoadXmlSetting(DeviceDetails device)
    {
        // A null result leaves the previous list contents untouched, while a non-null result
        // replaces them completely.
        var _232badsItems = XmlDataService.GetCommandForKeyValue("ID_STLIST_232BAD", device.Link);
        if (_232badsItems != null)
        {
            _232BADS.Clear();
            _232BADS.AddRange(_232badsItems);
        }

        var _232parssItems = XmlDataService.GetCommandForKeyValue("ID_STLIST_232PAR", device.Link);
        if (_232parssItems != null)
        {
            _232PARS.Clear();
            _232PARS.AddRange(_232parssItems);
        }
    }

    private void DoSelect_232BADS(KeyValueBase keyValue)
    {
        if (keyValue == null) return;
        // The command name is the enum member's name, the value is the selected key and the
        // description is the entry's display value.
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._232BAD.ToString(),
            Value = keyValue.Key,
            Description = keyValue.Value
        });
    }

    private void DoSelect_232PARS(KeyValueBase keyValue)
    {
        if (keyValue == null) return;
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._232PAR.ToString(),
            Value = keyValue.Key,
            Description = keyValue.Value
        });
    }


    public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
    {
        // If either source is null, the current selections are kept unchanged.
        if (dcmds == null || cs == null) return;
        // A match in dcmds wins and cs is only a fallback; for example, dcmds holding value "3"
        // selects the entry keyed "3". With no match in either, the selection becomes null and
        // nothing is sent. Otherwise this assignment fires the subscription, so restoring also
        // emits a command.
        Select_232BADS = _232BADS?.FirstOrDefault(f =>
            dcmds.Any(a => a.Name == CommandItemType._232BAD.ToString() && a.Value == f.Key)) ??
                         _232BADS?.FirstOrDefault(f =>
                             cs.Any(a => a.Name == CommandItemType._232BAD.ToString() && a.Value == f.Key));

        // Uses the same dcmds-then-cs rule for the second list.
        Select_232PARS = _232PARS?.FirstOrDefault(f =>
            dcmds.Any(a => a.Name == CommandItemType._232PAR.ToString() && a.Value == f.Key)) ??
                         _232PARS?.FirstOrDefault(f =>
                             cs.Any(a => a.Name == CommandItemType._232PAR.ToString() && a.Value == f.Key));
    }
}
