/*
 * Avalonia user control whose constructor only loads its XAML-defined layout through
 * InitializeComponent.
 */
using Avalonia.Controls;

namespace BradeRia.Views.Pages
{
    public partial class PageCompoundCodeView : UserControl
    {
        public PageCompoundCodeView()
        {
            InitializeComponent();
        }
    }
}
