/*
 * Avalonia window whose constructor only calls InitializeComponent to load its markup-defined
 * controls.
 */
using Avalonia.Controls;

namespace BradeRia.Views
{
    public partial class PCheckUpdateView : Window
    {
        public PCheckUpdateView()
        {
            InitializeComponent();
        }
    }
}
