/*
 * Avalonia user control whose constructor only loads its markup-defined layout.
 */
using Avalonia.Controls;
using Avalonia.Media;

namespace BradeRia.Views.Pages;

public partial class PageOtherView : UserControl
{
    public PageOtherView()
    {
        InitializeComponent();
    }
}
