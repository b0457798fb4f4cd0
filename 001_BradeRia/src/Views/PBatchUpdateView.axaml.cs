/*
 * Avalonia user control whose constructor only loads its markup-defined layout.
 */
using Avalonia.Controls;

namespace BradeRia.Views;

public partial class PBatchUpdateView : UserControl
{
    public PBatchUpdateView()
    {
        InitializeComponent();
    }
}
