using Avalonia.Controls;

namespace BradeRia.Views.Pages
{
    /// <summary>
    /// Interaction logic for PageIMAGINGView.axaml
    /// </summary>
    public partial class PageIMAGINGView : UserControl
    {
        public PageIMAGINGView()
        {
            // Loads the AXAML, whose bindings are resolved at runtime, not compile-checked.
            InitializeComponent();
        }
    }
}
