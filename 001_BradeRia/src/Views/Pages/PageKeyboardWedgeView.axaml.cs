/*
 * Avalonia user control whose constructor builds its markup-defined layout through
 * InitializeComponent.
 */
using Avalonia.Controls;

namespace BradeRia.Views.Pages
{
    public partial class
        PageKeyboardWedgeView : UserControl
    {
        public PageKeyboardWedgeView()
        {
            InitializeComponent();
        }
    }
}
