using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Media;
using BradeRia.Helpers.Converters;
using BradeRia.Helpers.Localizer;

namespace BradeRia.Views.Pages;

/// <summary>
/// The other half of the code-built page: its constructor and the pieces BuildLayout asks for.
/// </summary>
public partial class PageDriverLicenseCodeView
{
    public PageDriverLicenseCodeView()
    {
        BuildLayout(App.Host.Services);
    }

    private IValueConverter CreateStringToNullableByteConverter() => new StringToNullableByteConverter();

    // The four option lists show each option's label.
    private Control CreateHidlccfItem() => CreateValueItem();
    private Control CreateHidplccfItem() => CreateValueItem();
    private Control CreateRarscItem() => CreateValueItem();
    private Control CreateTsuenaItem() => CreateValueItem();

    private static Control CreateValueItem()
    {
        var textBlock = new TextBlock();
        textBlock.Bind(TextBlock.TextProperty, new Binding("Value"));
        return textBlock;
    }

    // Group headers in the look of the XAML pages' expander headers.
    private Control CreateFirstExpanderHeader() => CreateHeader("ID_CFG_DRIVERLICENSE");
    private Control CreateSecondExpanderHeader() => CreateHeader("ID_GRPNAME_PRESUFFIX");

    private static Control CreateHeader(string key)
    {
        var header = new TextBlock { FontWeight = FontWeight.Black, Foreground = new SolidColorBrush(Color.Parse("#FF649CFB")) };
        header.Bind(TextBlock.TextProperty, (IBinding)new LocalizeExtension(key).ProvideValue(null));
        return header;
    }
}
