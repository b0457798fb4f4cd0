using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Newtonsoft.Json.Linq;

namespace BradeRia.Views.Pages
{
    public class PageSettingsCodeView : UserControl
    {
        internal TabItem TabItem1D;
        internal CheckBox TextShow;
        internal CheckBox TextShowTop;
        internal Slider Spacing;
        internal TabItem TabItem2D;

        public PageSettingsCodeView() { this.InitializeComponent(true);
        }

        /// <summary>
        /// Fields are looked up by their XAML Name, so renaming an element leaves its field null.
        /// </summary>
        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
            {
                AvaloniaXamlLoader.Load(this);
            }

            TabItem1D = this.FindNameScope()?.Find<TabItem>("TabItem1D");
            TextShow = this.FindNameScope()?.Find<CheckBox>("TextShow");
            TextShowTop = this.FindNameScope()?.Find<CheckBox>("TextShowTop");
            Spacing = this.FindNameScope()?.Find<Slider>("Spacing");
            TabItem2D = this.FindNameScope()?.Find<TabItem>("TabItem2D");
        }
    }
}
