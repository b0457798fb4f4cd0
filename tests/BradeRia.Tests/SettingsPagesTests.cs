/*
 * Drives settings page view models through the steps the settings screen uses, then checks the
 * value each page shows and the command items it reports. Join loads the BR8208 options,
 * initialises the page with its factory settings, hooks a list in as AddOrDeleteCommandItem and
 * pumps the UI dispatcher before emptying that list. Each test then makes one change, settles
 * again and inspects the list. View models come from Get, and what the tests leave on them (a
 * messenger registration, the command log, the image list) is undone in finally blocks.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using BradeRia.Helpers;
using BradeRia.Helpers.Extensions;
using BradeRia.Helpers.Messages;
using BradeRia.Helpers.ScannerSettings;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using BradeRia.ViewModels;
using BradeRia.ViewModels.Pages;
using BradeRia.Views.Pages;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

using static BradeRia.Tests.TestKit;

namespace BradeRia.Tests;

/// <summary>
/// The pages Communications, RS-232, Keyboard Wedge, Scanning Options, Global Settings, Device
/// Settings, Command Center and IMAGING, each joined the way the settings screen joins it.
/// </summary>
public class SettingsPagesTests
{
    // The BR8208 of the catalogue (wireless, with vibration) and its factory settings.
    static readonly DeviceDetails Br8208 = new()
    {
        Name = "BR8208", Type = "Wireless", VibrationFunction = "True", Link = "Options_Wireless.xml",
        FactoryDefault = "BR8208_FactoryDefault.xml"
    };


    // Runs the UI jobs for a while, so the pages' throttled and ObserveOn'd handlers get their turn.
    static void Settle(int ms = 400)
    {
        // Keeps pumping until the deadline, sleeping 10 ms between passes, because a single
        // RunJobs would miss handlers whose timers fire later.
        for (var end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(10))
            Dispatcher.UIThread.RunJobs();
    }

    // LoadXmlSetting, InitSetting with the model's factory settings and no pending changes, then
    // the callback; what reaches the callback from here on is returned.
    static List<CommandItem> Join(PageViewModelBase page)
    {
        // BR8208's factory-default file, read from the app's avares resources; its items become
        // the page's current values.
        var current = Get<XmlDataService>().Deserialize<CommandSetting>(
            new Uri($"avares://DALNERIX Scan Product Software/Assets/Datas/Devices/{Br8208.FactoryDefault}"));
        var changed = new List<CommandItem>();
        page.LoadXmlSetting(Br8208);
        page.InitSetting(new List<CommandItem>(), current.Items);
        // Attached only after InitSetting. Handlers set off by initialisation can still fire
        // during the Settle below, which is why the list is cleared only afterwards.
        page.AddOrDeleteCommandItem = changed.Add;
        Settle();
        changed.Clear();
        return changed;
    }

    /// <summary>
    /// Both of the first two fields hold the key, so a page set to Key("90") reports "90" as the
    /// value, as the expectations below rely on.
    /// </summary>
    static KeyValueBase Key(string key) => new(key, key, null, null, null);

    // Per page: the current value it shows after joining, and a change with the command it gives.
    static readonly Dictionary<string, (Func<PageViewModelBase> Page, Func<PageViewModelBase, string> Shown, string Expected, Action<PageViewModelBase> Change, string Name, string Value)> Pages = new()
    {
        ["Communications"] = (Get<PageCommunicationsViewModel>, p => ((PageCommunicationsViewModel)p).SelectINTERF.Value, "BLE",
            p => ((PageCommunicationsViewModel)p).SelectINTERF = Key("0"), "_INTERF", "0"),
        ["RS-232 Settings"] = (Get<PageRS232SettingsViewModel>, p => ((PageRS232SettingsViewModel)p).Select_232BADS.Value, "57600",
            p => ((PageRS232SettingsViewModel)p).Select_232PARS = Key("2"), "_232PAR", "2"),
        ["Keyboard Wedge"] = (Get<PageKeyboardWedgeViewModel>, p => ((PageKeyboardWedgeViewModel)p).SelectKBWCAS.Value, "正常输出",
            p => ((PageKeyboardWedgeViewModel)p).SelectKBWFKM = Key("1"), "_KBWFKM", "1"),
        ["Scanning Options"] = (Get<PageScanningOptionsViewModel>, p => ((PageScanningOptionsViewModel)p).ORTSET, "3000",
            p => ((PageScanningOptionsViewModel)p).ORTSET = "5000", "_ORTSET", "5000"),
        ["Global Settings"] = (Get<PageGlobalSettingsViewModel>, p => ((PageGlobalSettingsViewModel)p).ALL1DC.Checked.ToString(), "True",
            p =>
            {
                // The toggle's state is set first and then handed to the page's command; the
                // command is what yields the _ALLENA item expected here.
                var page = (PageGlobalSettingsViewModel)p;
                page.ALLENA.Checked = true;
                page.TS_CheckedALLENACommand.Execute(page.ALLENA);
            }, "_ALLENA", "True"),
        ["Device Settings"] = (Get<PageDeviceSettingsViewModel>, p => ((PageDeviceSettingsViewModel)p).SelectFILLLIGHT.Value, "中等",
            p => ((PageDeviceSettingsViewModel)p).SelectHANGTIME = Key("90"), "_HANGTIME", "90"),
    };

    /// <summary>
    /// One case per dictionary key, so each page passes or fails on its own.
    /// </summary>
    public static TheoryData<string> PageNames => new(Pages.Keys);

    [AvaloniaTheory]
    [MemberData(nameof(PageNames))]
    public void AChangeOnThePageReachesTheChangedList(string name)
    {
        var (create, shown, expected, change, command, value) = Pages[name];
        var page = create();
        var changed = Join(page);
        // Checked before any change, which shows that Join really loaded the factory settings.
        Assert.Equal(expected, shown(page));

        change(page);
        Settle();
        // Assert.Single also fails if one change produced several items.
        var item = Assert.Single(changed);
        Assert.Equal((command, value), (item.Name, item.Value));
    }

    // A model whose options lack the interface list and the beep switches still gets its pages.
    [AvaloniaFact]
    public void AModelWithoutSomeSettingsStillGetsItsPages()
    {
        var device = new DeviceDetails { Name = "BR0000", Type = "Wired", Link = "Options_None.xml" };
        var communications = Get<PageCommunicationsViewModel>();
        communications.LoadXmlSetting(device);
        // A model without the interface list leaves the selection null instead of throwing.
        Assert.Null(communications.SelectINTERF);
        var settings = Get<PageDeviceSettingsViewModel>();
        settings.LoadXmlSetting(device);
        // Even though a current _PWBENA value is given, the switch stays null because this model's
        // options do not define it.
        settings.InitSetting([], [new CommandItem { Name = "_PWBENA", Value = "True" }]);
        Assert.Null(settings.PWBENA);
    }

    // What the program shows: the binding of a Scanning Options text box reports the attribute's
    // message, and only an in-range value reaches the changed list.
    [AvaloniaFact]
    public void ANumberOutOfItsRangeIsRefusedWithItsMessage()
    {
        var page = Get<PageScanningOptionsViewModel>();
        var changed = Join(page);
        // Shown in a window so that the text boxes' bindings run and report validation errors.
        var window = new Window { Content = new PageScanningOptionsView { DataContext = page } };
        window.Show();
        var boxes = window.GetLogicalDescendants().OfType<TextBox>().ToList();
        try
        {
            // Each case gives a box, the text typed and the expected message fragment, or null
            // when the text is accepted. Box 0 takes 500 to 9900, so 499 is refused and 500
            // accepted. Box 2 takes 1 to 255, so 1 and 255 pass while 0 and 256 fail. The indexes
            // follow the order of the boxes in the view's logical tree.
            foreach (var (box, text, error) in new[]
                     {
                         (boxes[0], "499", "500 - 9900"), (boxes[0], "500", null), (boxes[2], "0", "1 - 255"),
                         (boxes[2], "1", null), (boxes[2], "255", null), (boxes[2], "256", "1 - 255")
                     })
            {
                changed.Clear();
                box.Text = text;
                Settle();
                // GetErrors can return null; the empty fallback then joins to "".
                var errors = string.Join("|", DataValidationErrors.GetErrors(box) ?? []);
                // An accepted text must reach the list as exactly one item; a refused one must
                // show the range and reach nothing.
                if (error == null)
                    Assert.Equal(text, Assert.Single(changed).Value);
                else
                    Assert.True(errors.Contains(error) && changed.Count == 0, $"{text}: [{errors}] {changed.Count}");
            }
        }
        finally
        {
            window.Close();
        }
    }

    [AvaloniaFact]
    public void CommandCenterSendsToTheOpenScannerAndSaysWhenNoneIsOpen()
    {
        var page = Get<PageCommandCenterViewModel>();
        var messages = new List<string>();
        var recipient = new object();
        // Records the text of every ShowMessageBoxMessage so the test can see whether the page
        // complained.
        WeakReferenceMessenger.Default.Register<object, ShowMessageBoxMessage>(recipient, (_, m) => messages.Add(m.Message));
        try
        {
            page.LoadXmlSetting(new DeviceDetails { Name = "BR5200", COM = "COM3" });
            page.CmdText = "7E0130303030";
            page.SendCmd();
            // The sent command is appended to the log with "\n", and the input box is cleared to
            // null.
            Assert.Equal(("7E0130303030\n", null), (page.ComdRecoding, page.CmdText));
            Assert.Empty(messages);

            // With the port closed the next send finds no scanner. The log and the typed command
            // stay as they were, and exactly one localised not-found message is sent.
            Get<ScannerSetting>().CloseScanner();
            page.CmdText = "7E01";
            page.SendCmd();
            Assert.Equal(("7E0130303030\n", "7E01"), (page.ComdRecoding, page.CmdText));
            Assert.Equal("ID_STRING_SCANNER_NOT_FOUND".GetLanguage(Get<GlobalVariable>()), Assert.Single(messages));
        }
        finally
        {
            // Unregistering and clearing the log keep later tests from seeing this test's messages
            // or history.
            WeakReferenceMessenger.Default.UnregisterAll(recipient);
            page.ComdRecoding = null;
        }
    }

    // Shown on its page: the picture joins the list, and the capture button comes back, also when
    // the scanner has gone from its port.
    [AvaloniaFact]
    public void ImagingTakesAPictureFromTheScanner()
    {
        var page = Get<PageIMAGINGViewModel>();
        var window = new Window { Content = new PageIMAGINGView { DataContext = page } };
        window.Show();
        // Loads a device on the given port, starts a capture, then polls every 100 ms for up to 20
        // seconds until the capture button is enabled again.
        void Capture(string com)
        {
            page.LoadXmlSetting(new DeviceDetails { Name = "BR5200", COM = com });
            page.GetImage();
            Settle(100);
            for (var end = DateTime.Now.AddSeconds(20); !page.IsGetImage && DateTime.Now < end;) Settle(100);
            Assert.True(page.IsGetImage);
        }
        try
        {
            Capture("COM3");
            var image = Assert.Single(page.ImageBitmapList).Image;
            // The scanner on COM3 is expected to deliver a 640 by 480 picture, which also becomes
            // the selected image.
            Assert.Equal((640, 480), (image.PixelSize.Width, image.PixelSize.Height));
            Assert.Same(image, page.ImageBitmap.Image);
            // One realized list item shows that the picture reached the view, not just the view
            // model.
            Assert.Single(window.GetLogicalDescendants().OfType<ListBox>().Single().GetRealizedContainers());
            Capture("COM9");
            // A capture from a port with no scanner empties the list, and the wait above proves
            // the button still comes back.
            Assert.Empty(page.ImageBitmapList);
        }
        finally
        {
            window.Close();
            // Cleared so the next user of this view model starts with no pictures.
            page.ImageBitmapList.Clear();
        }
    }
}
