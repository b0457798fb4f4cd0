/*
 * Avalonia user control whose layout comes from its XAML markup.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace BradeRia.Views;

public partial class PHomeView : UserControl
{
    public PHomeView()
    {
        // Builds the XAML controls, so they exist only after this call.
        InitializeComponent();
    }
}
