/*
 * Avalonia user control whose layout lives in its paired markup.
 */
using Avalonia.Controls;

namespace BradeRia.Views.Pages
{
    public partial class PageMSIPlesseyView : UserControl
    {
        public PageMSIPlesseyView()
        {
            // Loads that markup into this control.
            InitializeComponent();
        }
    }
}
