using Avalonia.Controls;

namespace BradeRia.Views.Pages
{
    public partial class Page2Of5CodesView : UserControl
    {
        public Page2Of5CodesView()
        {
            InitializeComponent();
        }
    }
}
