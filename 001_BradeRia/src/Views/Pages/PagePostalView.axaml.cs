using Avalonia.Controls;
using Avalonia;
using Spire.Doc;
using BradeRia.Print.Models;
using BradeRia.Printer.Models.Encoding;
using BradeRia.Models.Validation;
using static Spire.Doc.FieldType;
using Avalonia.Markup.Xaml;

namespace BradeRia.Views.Pages;

public partial class PagePostalView : UserControl
{
    public PagePostalView()
    {
        // Loads the XAML; its toggle bindings resolve only once DataContext is set.
        InitializeComponent();
    }
}
