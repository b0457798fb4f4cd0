/*
 * Avalonia user control whose code-behind only loads its markup layout.
 */
using Avalonia.Controls;

namespace BradeRia.Views.Pages
{
    public partial class PageSettingsCodeView : UserControl
    {
        public PageSettingsCodeView()
        {
            // Builds the controls declared in the paired XAML markup.
            InitializeComponent();
        }
    }
}
