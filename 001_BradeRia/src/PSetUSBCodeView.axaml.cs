/*
 * Window whose constructor only loads its XAML-defined content via InitializeComponent.
 */
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.Media.Imaging;

namespace BradeRia;

public partial class PSetUSBCodeView : Window
{
    public PSetUSBCodeView()
    {
        InitializeComponent();
    }
}
