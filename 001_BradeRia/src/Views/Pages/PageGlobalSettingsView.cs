using Avalonia.Controls;
using Avalonia.Platform.Storage;
using Avalonia.Media.Imaging;
using BradeRia.Helpers.Localizer;
using Avalonia.Markup.Xaml;
using BradeRia.Core;
using SkiaSharp;
using BradeRia.Helpers.SkiaSharpHelper;

namespace BradeRia.Views.Pages;

public class PageGlobalSettingsView : UserControl
{
    public PageGlobalSettingsView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Passing false skips loading the markup, leaving the page without its switches.
    /// </summary>
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
            AvaloniaXamlLoader.Load (this);
    }


}
