/*
 * Avalonia user control whose constructor only loads its XAML-defined layout.
 */
using Avalonia.Controls;

namespace BradeRia.Views.Pages
{
    public partial class PageOCRView : UserControl
    {
        public PageOCRView()
        {
            InitializeComponent();
        }
    }
}
