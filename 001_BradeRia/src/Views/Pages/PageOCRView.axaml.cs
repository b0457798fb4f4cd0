using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace BradeRia.Views.Pages
{
    public class PageOCRView : UserControl
    {
        public PageOCRView()
        {
            InitializeComponent(true);
        }

        /// <summary>
        /// Skipping the load leaves the control without its AXAML content.
        /// </summary>
        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
            {
                AvaloniaXamlLoader.Load(this);
            }
        }
    }
}
