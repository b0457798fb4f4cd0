/*
 * Headless tests of the device catalogue and device settings screens. They open screens through
 * MainWindowViewModel commands, wait with Until for asynchronous loads, and compare pending change
 * lists that Changes renders as name=value:description strings. They cover searching and
 * double-clicking in the offline catalogue, reloading lists for online devices, saving changes to
 * a file and loading them on a fresh screen, writing a change to a simulated scanner, and turning
 * stored values into labels. Tests that move the main window call Init and raise CurrentPage in
 * their finally blocks, and the scanner test writes the original value back.
 */
using System.Reflection;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.LogicalTree;
using Avalonia.Platform.Storage;
using Avalonia.Threading;
using BradeRia.Helpers;
using BradeRia.Helpers.ScannerSettings;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using BradeRia.ViewModels;
using BradeRia.Views;
using Microsoft.Extensions.DependencyInjection;
using ReactiveUI;
using Xunit;

using static BradeRia.Tests.TestKit;

namespace BradeRia.Tests;

public class DeviceSettingTests
{
    private static string[] Changes(PDeviceSettingViewModel settings) =>
        settings.Commands.Select(c => $"{c.Name}={c.Value}:{c.Description}").ToArray();

    // The catalogue from the home page's offline button: the first category's models, a search by
    // part of a name, and a double-click on the found model that opens its settings screen.
    [AvaloniaFact]
    public void CatalogueListsSearchesAndOpensAModel()
    {
        var window = AppTests.ShowMainWindow();
        var main = (MainWindowViewModel)window.DataContext!;
        var catalogue = Get<POutlineDeviceViewModel>();
        try
        {
            main.BtnOutlineCommand.Execute(null);
            // The catalogue loads asynchronously. Once the second-level list fills, the first
            // category's models are in.
            Until(() => catalogue.SecondLevelMenus.Count > 0);
            Assert.Equal(["有线扫描器", "无线扫描器", "固定式扫描器"], catalogue.FirstLevelMenus.Select(c => c.Name));
            Assert.Equal(["BR5200", "EL3000"], catalogue.SecondLevelMenus.Select(d => d.Name));
            Assert.All(catalogue.SecondLevelMenus, d => Assert.NotNull(d.Cover));
            catalogue.SearchText = "220";
            // The search matches part of a name: '220' leaves only BR2208, a model that was not
            // among the two listed before.
            Until(() => catalogue.SecondLevelMenus.Select(d => d.Name).SequenceEqual(["BR2208"]));

            var models = window.GetLogicalDescendants().OfType<ListBox>().Single(l => l.Name == "ChildItems");
            Until(() => models.ContainerFromIndex(0) != null);
            // A point inside the first item's container is translated to window coordinates,
            // because the headless MouseDown and MouseUp calls take window points.
            var at = models.ContainerFromIndex(0)!.TranslatePoint(new Point(100, 60), window)!.Value;
            // Two down/up pairs at the same point make a double-click, which must open the model's
            // settings screen as main.CurrentPage.
            for (var click = 0; click < 2; click++)
            {
                window.MouseDown(at, MouseButton.Left);
                window.MouseUp(at, MouseButton.Left);
            }
            var settings = Assert.IsType<PDeviceSettingViewModel>(main.CurrentPage);
            Assert.Equal("BR2208", settings.Device?.Name);
        }
        finally
        {
            // Clears the search, re-initialises the main view model and makes the view re-read
            // CurrentPage before later tests run.
            catalogue.SearchText = null;
            main.Init();
            main.RaisePropertyChanged(nameof(MainWindowViewModel.CurrentPage));
        }
    }

    /// <summary>
    /// Finds the model by name across every category's ChildDevices; Single throws if there is no
    /// match or more than one. It then opens the model through the double-click command and waits
    /// until the settings screen has a page.
    /// </summary>
    private static PDeviceSettingViewModel OpenOffline(MainWindowViewModel main, string model)
    {
        main.BtnOutlineListBoxItemDoubleClickCommand.Execute(
            Get<POutlineDeviceViewModel>().FirstLevelMenus.SelectMany(c => c.ChildDevices).Single(d => d.Name == model));
        var settings = (PDeviceSettingViewModel)main.CurrentPage;
        Until(() => settings.CurrentPage != null);
        return settings;
    }

    // The screen reloaded for the other kind of device keeps one of each quick setting, format and code type.
    [AvaloniaFact]
    public void ReloadingTheScreenKeepsOneOfEachListEntry()
    {
        var settings = Get<PDeviceSettingViewModel>();
        Until(() => settings.FirstLevelMenus.Count > 0);
        // Records the list sizes before the reload. The online reload must add menus without
        // duplicating these entries.
        var counts = (settings.QuickConfigs.Count, settings.MediaFormats.Count, settings.BarCodeTypes.Count);
        Assert.True(counts.Item1 > 0 && counts.Item2 > 0 && counts.Item3 > 0);
        var offline = settings.FirstLevelMenus.Count;
        // Setting IsOnlineDevice reloads the screen, and a larger FirstLevelMenus count shows that
        // the reload has finished.
        settings.IsOnlineDevice = true;
        Until(() => settings.FirstLevelMenus.Count > offline);
        Assert.Equal(counts, (settings.QuickConfigs.Count, settings.MediaFormats.Count, settings.BarCodeTypes.Count));
    }

    // A switch changed on the page, saved to a file, loaded on a fresh screen: the same changed list.
    [AvaloniaFact]
    public async Task SavedSettingsLoadOnAFreshScreenAsTheSameChanges()
    {
        var main = Get<MainWindowViewModel>();
        // The save and open commands below go through FileDialog with this temp path, so the open
        // reads the very file the save wrote.
        FileDialog.Path = Path.Combine(Path.GetTempPath(), $"settings-{Guid.NewGuid()}.xml");
        var dialogs = FileDialog.Use(Get<MainWindow>());
        try
        {
            var first = OpenOffline(main, "BR8208");
            var page = (BradeRia.ViewModels.Pages.PageDeviceSettingsViewModel)first.CurrentPage!;
            page.PWBENA.Checked = false;
            // Unchecking the switch and then running its command records exactly one pending
            // change, with the value False.
            page.TS_CheckedPWBENACommand.Execute(page.PWBENA);
            Assert.Equal(["_PWBENA=False:关闭"], Changes(first));
            await first.SaveFileCommand.ExecuteAsync(null);

            var second = OpenOffline(main, "BR8208");
            // A fresh screen for the same model starts with no pending changes, so anything the
            // open adds comes only from the file.
            Assert.Empty(second.Commands);
            await second.OpenFileCommand.ExecuteAsync(null);
            Assert.Equal(Changes(first), Changes(second));

            // A file that holds no settings is refused with a message, and the changes stay.
            File.WriteAllText(FileDialog.Path, "not settings");
            var window = AppTests.ShowMainWindow();
            // Started without awaiting, because it blocks on the message window; closing that
            // window lets it finish.
            var open = second.OpenFileCommand.ExecuteAsync(null);
            Until(() => window.OwnedWindows.Count > 0);
            window.OwnedWindows[0].Close();
            await open;
            Assert.Equal(Changes(first), Changes(second));
        }
        finally
        {
            File.Delete(FileDialog.Path);
            dialogs.Dispose();
            main.Init();
            main.RaisePropertyChanged(nameof(MainWindowViewModel.CurrentPage));
        }
    }

    // The last attached (simulated) scanner opened from the online list: nothing is sent without
    // a change; a change is written to it, read back changed, and the USB-code dialog shows.
    [AvaloniaFact]
    public async Task WritingToTheScannerChangesWhatItReadsBack()
    {
        var window = AppTests.ShowMainWindow();
        var main = (MainWindowViewModel)window.DataContext!;
        var helper = Get<ScannerHelper>();
        var online = Get<POnlineDeviceViewModel>();
        Until(() => !online.Loading);
        // Takes the last device the online list shows, and keeps its current _GRBVOL value to
        // write back in finally.
        var device = online.FirstLevelMenus.Last();
        var volume = online.CurrentCommandSettings.First(s => s.DeviceType == device.Name).Items.First(i => i.Name == "_GRBVOL");
        try
        {
            main.BtnOnlineListBoxItemDoubleClickCommand.Execute(device);
            var settings = (PDeviceSettingViewModel)main.CurrentPage;
            Until(() => settings.CurrentPage != null);
            // With no pending changes, saving to the device opens no window.
            await settings.SaveToDeviceCommand.ExecuteAsync(null);
            Assert.Empty(window.OwnedWindows);

            // Picks '2' unless the value already is '2', in which case it picks '1', so the write
            // is always a real change.
            settings.AddOrDeleteCommandItem(new CommandItem { Name = "_GRBVOL", Value = volume.Value == "2" ? "1" : "2", Description = "" });
            var written = settings.Commands[0].Value;
            var send = settings.SaveToDeviceCommand.ExecuteAsync(null);
            // After the write the USB-code window opens. Closing it lets the save finish, which
            // must leave the pending list empty.
            Until(() => window.OwnedWindows.OfType<PSetUSBCodeView>().Any());
            window.OwnedWindows[0].Close();
            await send;
            Assert.Empty(settings.Commands);
            // Reads every setting from the scanner again, to show the written value took effect.
            var read = await helper.GetAllScannerSetting(device.Name, device.COM);
            Assert.Equal(written, read.Items.First(i => i.Name == "_GRBVOL").Value);
        }
        finally
        {
            var scanner = Get<ScannerSetting>();
            // Writes the original volume back directly through the SDK. The port text drops the
            // first three characters of COM: for example, 'COM3' gives '3'.
            scanner.OpenScanner($"protocol=virtual serial port,model={device.Name},serialport={device.COM[3..]}");
            helper.ScannerInvoke(volume);
            scanner.CloseScanner();
            main.Init();
            main.RaisePropertyChanged(nameof(MainWindowViewModel.CurrentPage));
        }
    }

    // A list value gives its label, a switch value the on/off text, and a value with no list
    // stays as it is.
    [AvaloniaFact]
    public void AddDescriptionTurnsStoredValuesIntoLabels()
    {
        var setting = new CommandSetting { Items = [new() { Name = "_GRBVOL", Value = "1" }, new() { Name = "_C11ENA", Value = "True" }, new() { Name = "_KBWDLY", Value = "2" }] };
        Get<PDeviceSettingViewModel>().AddDescription(setting);
        // Expected descriptions in item order; the value that has no list keeps its stored '2'.
        Assert.Equal(["中", "开启", "2"], setting.Items.Select(i => i.Description));
    }
}
