/*
 * Avalonia page control whose constructor only loads its markup-defined layout through
 * InitializeComponent.
 */
using Avalonia.Controls;

namespace BradeRia.Views.Pages;

public partial class PageScanningOptionsView : UserControl
{
    public PageScanningOptionsView()
    {
        InitializeComponent();
    }
}
