using Avalonia;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using CompiledAvaloniaXaml;
using Xunit;

namespace BradeRia.Tests;

public class ThemeTests
{
    // Joins the two dictionaries to the application the way App does, then resolves a plain
    // colour and a deferred check box brush, whose colour is looked up from BaseColors.
    [AvaloniaFact]
    public void BaseColorsAndCustomValuesResolve()
    {
        var merged = Application.Current!.Resources.MergedDictionaries;
        var baseColors = AvaloniaResources.BuildBaseColors(null!);
        var customValues = AvaloniaResources.BuildCustomValues(null!);
        merged.Add(baseColors);
        merged.Add(customValues);
        try
        {
            Assert.True(baseColors.TryGetResource("Border_BCD5FB", null, out var border));
            Assert.Equal(Color.FromUInt32(0xFFBCD5FB), border);
            Assert.True(customValues.TryGetResource("CheckBoxBorderBrushChecked", null, out var brush));
            Assert.Equal(Color.FromUInt32(0xFF5F9CFB), Assert.IsType<SolidColorBrush>(brush).Color);
            Assert.True(Application.Current.TryGetResource("HomeBackground_x597", null, out var home));
            Assert.IsAssignableFrom<IBrush>(home);
        }
        finally
        {
            merged.Remove(customValues);
            merged.Remove(baseColors);
        }
    }
}
