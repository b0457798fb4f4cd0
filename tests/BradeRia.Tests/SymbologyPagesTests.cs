using Avalonia;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using BradeRia.Helpers;
using BradeRia.Helpers.Converters;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;
using BradeRia.ViewModels;
using BradeRia.ViewModels.Pages;
using Microsoft.Extensions.DependencyInjection;
using System.Globalization;
using Xunit;

namespace BradeRia.Tests;

public class SymbologyPagesTests
{
    // Each page joined as the settings screen joins it, for the catalogue's BR5200: its options,
    // then its factory values, then the callback. The setting must show its factory value, and one
    // change must reach the callback as that command with that value. A switch is flipped through
    // its TS_Checked command, a list moves to its other option, a typed byte is set.
    [AvaloniaTheory]
    [InlineData(typeof(PageCode11_128_39ViewModel), "GS1UCCEAN", "_GS1UCCEAN", "True")]
    [InlineData(typeof(PageCode11_128_39ViewModel), "SelectC39PBT", "_C39PBT", "1")]
    [InlineData(typeof(PageCodabarCode93ViewModel), "CBAENA", "_CBAENA", "False")]
    [InlineData(typeof(Page2Of5CodesViewModel), "SelectM25TPB", "_M25TPB", "1")]
    [InlineData(typeof(PageUPCCodesViewModel), "SelectUPEPRE", "_UPEPRE", "0")]
    [InlineData(typeof(PageEANCodesViewModel), "EA8EXP", "_EA8EXP", "True")]
    [InlineData(typeof(PageCompoundCodeViewModel), "RCPC", "_RCPC", "True")]
    [InlineData(typeof(PageMSIPlesseyViewModel), "SelectMSICDA", "_MSICDA", "1")]
    [InlineData(typeof(PagePostalViewModel), "KOREANPOSTAL", "_KOREANPOSTAL", "True")]
    [InlineData(typeof(PageOCRViewModel), "RISBNINV", "_RISBNINV", "True")]
    [InlineData(typeof(PageDriverLicenseCodeViewModel), "UDIFDO", "_UDIFDO", "True")]
    [InlineData(typeof(PageDriverLicenseCodeViewModel), "SelectHIDPLCCF", "_HIDPLCCF", "1|")]
    [InlineData(typeof(PageDriverLicenseCodeViewModel), "CSUENA1", "_CSUENA", "0x0D|0x00")]
    [InlineData(typeof(Page2DViewModel), "QRCMINV", "_QRCMINV", "True")]
    [InlineData(typeof(PageOtherViewModel), "RSSTAI", "_RSSTAI", "True")]
    public void AChangeReachesTheScreenAsItsCommand(Type pageType, string setting, string command, string value)
    {
        var services = App.Host.Services;
        var device = new DeviceDetails { Link = "Options_Wired.xml", FactoryDefault = "BR5200_FactoryDefault.xml" };
        var defaults = services.GetRequiredService<XmlDataService>()
            .Deserialize<CommandSetting>(new Uri("avares://DALNERIX Scan Product Software/Assets/Datas/Devices/" + device.FactoryDefault)).Items;
        var factory = defaults.Single(c => c.Name == command).Value;
        var page = (PageViewModelBase)services.GetRequiredService(pageType);
        page.LoadXmlSetting(device);
        page.InitSetting([], defaults);
        Dispatcher.UIThread.RunJobs();
        var changes = new List<CommandItem>();
        page.AddOrDeleteCommandItem = changes.Add;

        var property = pageType.GetProperty(setting);
        switch (property.GetValue(page))
        {
            case ToggleSwitchBase toggle:
                Assert.Equal(bool.Parse(factory), toggle.Checked);
                toggle.Checked = !toggle.Checked;
                ((System.Windows.Input.ICommand)pageType.GetProperty("TS_Checked" + setting + "Command").GetValue(page)).Execute(toggle);
                break;
            case KeyValueBase selected:
                Assert.Equal(factory.Split('|')[0], selected.Key);
                var options = (IEnumerable<KeyValueBase>)pageType.GetProperty(setting[6..] + "S", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(page);
                property.SetValue(page, options.First(o => o != selected));
                break;
            default:
                Assert.Equal((byte)0, property.GetValue(page));
                property.SetValue(page, (byte?)13);
                break;
        }
        Dispatcher.UIThread.RunJobs();

        var change = Assert.Single(changes);
        Assert.Equal(command, change.Name);
        Assert.Equal(value, change.Value);
    }

    // An add-on turned off on a model whose options lack the "must have an add-on" switch is still
    // recorded.
    [AvaloniaTheory]
    [InlineData(typeof(PageEANCodesViewModel), "E13AD2")]
    [InlineData(typeof(PageEANCodesViewModel), "E13AD5")]
    [InlineData(typeof(PageEANCodesViewModel), "EA8AD2")]
    [InlineData(typeof(PageEANCodesViewModel), "EA8AD5")]
    [InlineData(typeof(PageUPCCodesViewModel), "UPAAD2")]
    [InlineData(typeof(PageUPCCodesViewModel), "UPAAD5")]
    [InlineData(typeof(PageUPCCodesViewModel), "UPEAD2")]
    [InlineData(typeof(PageUPCCodesViewModel), "UPEAD5")]
    public void AnAddOnTurnedOffWithoutItsRequiredSwitchIsRecorded(Type pageType, string setting)
    {
        var page = (PageViewModelBase)App.Host.Services.GetRequiredService(pageType);
        var changes = new List<CommandItem>();
        page.AddOrDeleteCommandItem = changes.Add;
        var toggle = new ToggleSwitchBase { Checked = false };
        pageType.GetProperty(setting).SetValue(page, toggle);
        ((System.Windows.Input.ICommand)pageType.GetProperty("TS_Checked" + setting + "Command").GetValue(page)).Execute(toggle);
        var change = Assert.Single(changes);
        Assert.Equal(("_" + setting, "False"), (change.Name, change.Value));
    }

    [AvaloniaFact]
    public void ConvertersFollowTheirBindings()
    {
        var culture = CultureInfo.InvariantCulture;
        // The "must have an add-on" switch is usable while either add-on is on; unset inputs count as off.
        var addOn = new AD2OF5SwitchConverter();
        Assert.Equal(true, addOn.Convert([false, true], typeof(bool), null, culture));
        Assert.Equal(false, addOn.Convert([false, AvaloniaProperty.UnsetValue], typeof(bool), null, culture));
        // A barcode's text shows only where every condition holds.
        var show = new TextBlockShowConverter();
        Assert.Equal(false, show.Convert([true, false], typeof(bool), null, culture));
        Assert.Equal(true, show.Convert([true, true], typeof(bool), null, culture));
        // The light colour is usable unless the light's key is the parameter.
        var key = new KeyConverter();
        Assert.Equal(false, key.Convert("0", typeof(bool), "0", culture));
        Assert.Equal(true, key.Convert("2", typeof(bool), "0", culture));
        // A byte box: empty is null, a number or 0x-hex is its byte, and a byte shows as its number.
        var bytes = new StringToNullableByteConverter();
        Assert.Null(bytes.ConvertBack("", typeof(byte?), null, culture));
        Assert.Equal((byte)13, bytes.ConvertBack("13", typeof(byte?), null, culture));
        Assert.Equal((byte)13, bytes.ConvertBack("0x0D", typeof(byte?), null, culture));
        Assert.Equal("13", bytes.Convert((byte?)13, typeof(string), null, culture));
        // A changed command is listed by its label in the current language.
        Assert.StartsWith("Code 39 ", (string)new CmdToNameConverter().Convert("_C39ASC", typeof(string), null, culture));
    }
}
