/*
 * Avalonia user control whose constructor only loads its XAML-defined layout.
 */
using Avalonia.Controls;
using Avalonia;
using Avalonia.Markup.Xaml;

namespace BradeRia.Views.Pages;

public partial class PagePostalView : UserControl
{
    public PagePostalView()
    {
        InitializeComponent();
    }
}
