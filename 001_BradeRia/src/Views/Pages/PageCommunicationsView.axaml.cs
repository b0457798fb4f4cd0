namespace BradeRia.Views.Pages;

using Avalonia.Controls;
using Avalonia.Markup.Xaml;

public class PageCommunicationsView : UserControl
{
    internal ListBox FirstListBox;

    public PageCommunicationsView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Without loaded markup, FirstListBox is looked up but may be null.
    /// </summary>
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
        FirstListBox = this.FindNameScope()?.Find<ListBox>("FirstListBox");
    }
}
