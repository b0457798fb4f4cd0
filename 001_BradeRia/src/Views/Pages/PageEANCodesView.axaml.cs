/*
 * Code-behind for an Avalonia user control whose constructor only loads its markup.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;

namespace BradeRia.Views.Pages;

public partial class PageEANCodesView : UserControl
{
    public PageEANCodesView()
    {
        // Named controls from the markup exist only after this call.
        InitializeComponent();
    }
}
