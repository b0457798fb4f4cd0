using Avalonia.Controls;
using System.Diagnostics.CodeAnalysis;

namespace BradeRia.Views;

public class POutlineDeviceView : UserControl
{
    /// <summary>
    /// Found by the XAML name "ChildItems"; rename both together.
    /// </summary>
    internal ListBox ChildItems;

    public POutlineDeviceView()
    {
        InitializeComponent();
    }

    [MemberNotNull(nameof(ChildItems))]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
        }
        var view = this;
        var nameScope = global::Avalonia.Controls.NameScopeExtensions.FindNameScope((global::Avalonia.LogicalTree.ILogical)this);
        view.ChildItems = (global::Avalonia.Controls.ListBox)(nameScope?.Find<global::Avalonia.Controls.ListBox>("ChildItems"));
        return;
    }
}
