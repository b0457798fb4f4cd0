/*
 * Avalonia user control whose constructor only loads its markup-defined content via
 * InitializeComponent.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace BradeRia.Views.Pages;

public partial class PageCommandCenterView : UserControl
{
    public PageCommandCenterView()
    {
        InitializeComponent();
    }
}
