/*
 * Keeps three option lists and a delay text for a keyboard settings page, and turns each choice
 * into a CommandItem passed to AddOrDeleteCommandItem. LoadXmlSetting stores the device and fills
 * the lists from XmlDataService using the device's link. InitSetting then picks the current
 * choices from two command sets, checking dcmds before cs. Every property change reaches its
 * handler through a WhenAnyValue subscription on the main thread scheduler, so choices set in
 * InitSetting are sent back out as commands too.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reactive.Linq;
using DynamicData;
using BradeRia.Helpers;
using BradeRia.Helpers.Attributes;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using ReactiveUI;

namespace BradeRia.ViewModels.Pages;

public class PageKeyboardWedgeViewModel : PageViewModelBase
{
    public ObservableCollection<KeyValueBase> KBWCTYS { get; } = new ObservableCollection<KeyValueBase>();
    public ObservableCollection<KeyValueBase> KBWFKMS { get; } = new ObservableCollection<KeyValueBase>();
    public ObservableCollection<KeyValueBase> KBWCASS { get; } = new ObservableCollection<KeyValueBase>();


    /// <summary>
    /// Default delay, kept by InitSetting when neither command set has a _KBWDLY entry with a
    /// value.
    /// </summary>
    private string _KBWDLY = "2";
    private KeyValueBase _selectKBWCTY;
    private KeyValueBase _selectKBWFKM;
    private KeyValueBase _selectKBWCAS;
    private readonly XmlDataService XmlDataService;

    private DeviceDetails? Device;

    public KeyValueBase SelectKBWCTY
    {
        get => _selectKBWCTY;
        set => this.RaiseAndSetIfChanged(ref _selectKBWCTY, value);
    }

    public KeyValueBase SelectKBWFKM
    {
        get => _selectKBWFKM;
        set => this.RaiseAndSetIfChanged(ref _selectKBWFKM, value);
    }

    [IntegerValidation(0,510)]
    public string KBWDLY
    {
        get => _KBWDLY;
        set => this.RaiseAndSetIfChanged(ref _KBWDLY, value);
    }

    public KeyValueBase SelectKBWCAS
    {
        get => _selectKBWCAS;
        set => this.RaiseAndSetIfChanged(ref _selectKBWCAS, value);
    }

    public PageKeyboardWedgeViewModel(XmlDataService xmlDataService)
    {
        XmlDataService = xmlDataService;

        this.WhenAnyValue(x => x.SelectKBWCTY).ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(DoSelectKBWCTY);
        this.WhenAnyValue(x => x.SelectKBWFKM).ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(DoSelectKBWFKM);
        this.WhenAnyValue(x => x.SelectKBWCAS).ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(DoSelectKBWCAS);

        // Throttling sends only the last value after 200 ms without a change. For example, typing
        // "5", "51", "510" quickly produces a single "510" command.
        this.WhenAnyValue(x => x.KBWDLY).Throttle(TimeSpan.FromMilliseconds(200)).ObserveOn(RxApp.MainThreadScheduler)
            .Subscribe(DoKBWDLY);
    }


    public override void LoadXmlSetting(DeviceDetails device)
    {
        Device = device;
        // If a lookup returns null, that list keeps its previous items. Otherwise Clear runs
        // before AddRange, so a reload replaces the items instead of adding them twice.
        var kbwcty = XmlDataService.GetCommandForKeyValue("ID_STLIST_KBWCTY", device.Link);
        if (kbwcty != null)
        {
            KBWCTYS.Clear();
            KBWCTYS.AddRange(kbwcty);
        }

        var kbwfkm = XmlDataService.GetCommandForKeyValue("ID_STLIST_KBWFKM", device.Link);
        if (kbwfkm != null)
        {
            KBWFKMS.Clear();
            KBWFKMS.AddRange(kbwfkm);
        }

        var kbwcas = XmlDataService.GetCommandForKeyValue("ID_STLIST_KBWCAS", device.Link);
        if (kbwcas != null)
        {
            KBWCASS.Clear();
            KBWCASS.AddRange(kbwcas);
        }
    }

    public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
    {
        // Nothing changes if either set is null.
        if (dcmds == null || cs == null) return;

        // The matching item is chosen by key. If dcmds holds _KBWCTY "1" and an item has Key "1",
        // that item is selected. If dcmds has no match, cs is searched. If neither matches, the
        // selection becomes null, which the handler ignores.
        SelectKBWCTY = KBWCTYS?.FirstOrDefault(f =>
            dcmds.Any(a => a.Name == CommandItemType._KBWCTY.ToString() && a.Value == f.Key)) ??
                           KBWCTYS?.FirstOrDefault(f =>
                               cs.Any(a => a.Name == CommandItemType._KBWCTY.ToString() && a.Value == f.Key));
        
        SelectKBWFKM = KBWFKMS?.FirstOrDefault(f =>
            dcmds.Any(a => a.Name == CommandItemType._KBWFKM.ToString() && a.Value == f.Key)) ??
                           KBWFKMS?.FirstOrDefault(f =>
                               cs.Any(a => a.Name == CommandItemType._KBWFKM.ToString() && a.Value == f.Key));

        SelectKBWCAS = KBWCASS?.FirstOrDefault(f =>
            dcmds.Any(a => a.Name == CommandItemType._KBWCAS.ToString() && a.Value == f.Key)) ??
                           KBWCASS?.FirstOrDefault(f =>
                               cs.Any(a => a.Name == CommandItemType._KBWCAS.ToString() && a.Value == f.Key));
        // Takes the first _KBWDLY entry, from dcmds before cs. If there is no entry or its Value
        // is null, the current _KBWDLY stays, which is "2" before any edit.
        KBWDLY = (dcmds.FirstOrDefault(a => a.Name == CommandItemType._KBWDLY.ToString()) ??
                       cs.FirstOrDefault(a => a.Name == CommandItemType._KBWDLY.ToString()))?.Value ?? _KBWDLY;
    }


    private void DoSelectKBWCTY(KeyValueBase keyValue)
    {
        if (keyValue == null) return;

        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._KBWCTY.ToString(), Value = keyValue.Key, Description = keyValue.Value
        });
    }

    private void DoSelectKBWFKM(KeyValueBase keyValue)
    {
        // Unlike the other two handlers, this one also waits for Device, so a choice made before
        // LoadXmlSetting is not sent.
        if (keyValue == null || Device == null) return;
        
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._KBWFKM.ToString(), Value = keyValue.Key, Description = keyValue.Value
        });
    }

    private void DoSelectKBWCAS(KeyValueBase keyValue)
    {
        if (keyValue == null) return;

        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._KBWCAS.ToString(), Value = keyValue.Key, Description = keyValue.Value
        });
    }


    /// <summary>
    /// Value and Description both carry the raw text, and TryValidateProperty checks it against the
    /// attributes on KBWDLY.
    /// </summary>
    private void DoKBWDLY(string str)
    {
        // A delay outside 0-510 is shown with the attribute's message but not recorded.
        if (str == null || !Validator.TryValidateProperty(str, new ValidationContext(this) { MemberName = nameof(KBWDLY) }, null)) return;
        
        AddOrDeleteCommandItem?.Invoke(new CommandItem
        {
            Name = CommandItemType._KBWDLY.ToString(), Value = str, Description = str
        });
    }
}
