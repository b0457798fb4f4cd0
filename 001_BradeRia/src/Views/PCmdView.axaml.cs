/*
 * Avalonia user control code-behind whose constructor only loads its markup layout.
 */
using BradeRia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using BradeRia.ViewModels;

namespace BradeRia.Views;

public partial class PCmdView : UserControl
{
    public PCmdView()
    {
        InitializeComponent();
    }
}
