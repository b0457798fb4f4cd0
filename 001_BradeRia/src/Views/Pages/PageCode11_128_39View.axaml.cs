using Avalonia.Controls;

namespace BradeRia.Views.Pages
{
    public partial class PageCode11_128_39View : UserControl
    {
        public PageCode11_128_39View()
        {
            InitializeComponent();
        }
    }
}
