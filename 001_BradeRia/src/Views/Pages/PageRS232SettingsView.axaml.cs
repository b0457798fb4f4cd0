/*
 * Avalonia user control whose constructor builds its UI from the paired XAML markup.
 */
using Avalonia.Controls;

namespace BradeRia.Views.Pages;

public partial class PageRS232SettingsView : UserControl
{
    public PageRS232SettingsView()
    {
        InitializeComponent();
    }
}
