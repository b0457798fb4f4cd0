/*
 * Avalonia user control whose content is defined entirely by its paired XAML markup.
 */
using Avalonia.Controls;

namespace BradeRia.Views.Pages;

public partial class Page2DView : UserControl
{
    public Page2DView()
    {
        InitializeComponent();
    }
}
