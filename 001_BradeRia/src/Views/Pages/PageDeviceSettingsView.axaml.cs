/*
 * Avalonia user control whose constructor loads and builds its paired XAML markup.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace BradeRia.Views.Pages;
 
public partial class PageDeviceSettingsView : UserControl
{
    public PageDeviceSettingsView()
    {
        InitializeComponent();
    }
}
