/*
 * Code-behind for an Avalonia page whose constructor builds its XAML-defined layout.
 */
using Avalonia.Controls;

namespace BradeRia.Views.Pages;

public partial class PageUPCCodesView : UserControl
{
    public PageUPCCodesView()
    {
        InitializeComponent();
    }
}
