/*
 * Avalonia user control whose constructor only loads its markup-defined content.
 */
using Avalonia.Controls;

namespace BradeRia.Views;

public partial class POutlineDeviceView : UserControl
{
    public POutlineDeviceView()
    {
        // Without this call the control would show nothing from its markup.
        InitializeComponent();
    }
}
