/*
 * Code-behind for an Avalonia user control; the constructor loads its markup-defined layout.
 */
namespace BradeRia.Views.Pages;

using Avalonia.Controls;

public partial class PageCommunicationsView : UserControl
{
    public PageCommunicationsView()
    {
        InitializeComponent();
    }
}
