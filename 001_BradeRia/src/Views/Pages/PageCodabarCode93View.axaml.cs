using Avalonia.Controls;

namespace BradeRia.Views.Pages
{
    public partial class PageCodabarCode93View : UserControl
    {
        public PageCodabarCode93View()
        {
            InitializeComponent();
        }
    }
}
