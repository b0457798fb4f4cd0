using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace BradeRia.Views.Pages
{
    public partial class PageMSIPlesseyView : UserControl
    {
        public PageMSIPlesseyView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Loads the paired XAML; without this call the page shows nothing.
        /// </summary>
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
