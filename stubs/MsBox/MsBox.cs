// Stand-in for MessageBox.Avalonia (NuGet serves it only at 12.x, which needs Avalonia 12).
// Only what this program uses: a real modal window showing a title, a message and the buttons of
// a ButtonEnum, returning the ButtonResult clicked (None when closed otherwise).
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using MsBox.Avalonia.Enums;

namespace MsBox.Avalonia.Enums
{
    public enum ButtonEnum { Ok }
    public enum ButtonResult { None, Ok }
    public enum Icon { None }
}

namespace MsBox.Avalonia
{
    public interface IMsBox<T>
    {
        Task<T> ShowWindowDialogAsync(Window owner);
    }

    public static class MessageBoxManager
    {
        public static IMsBox<ButtonResult> GetMessageBoxStandard(string title, string text, ButtonEnum @enum = ButtonEnum.Ok, Icon icon = Icon.None) =>
            new StandardBox(title, text);
    }

    internal sealed class StandardBox(string title, string text) : IMsBox<ButtonResult>
    {
        public async Task<ButtonResult> ShowWindowDialogAsync(Window owner)
        {
            var result = ButtonResult.None;
            var window = new Window
            {
                Title = title, SizeToContent = SizeToContent.WidthAndHeight, CanResize = false, MinWidth = 280, MaxWidth = 600,
                ShowInTaskbar = false, WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            var ok = new Button { Content = "Ok", MinWidth = 80, IsDefault = true, HorizontalAlignment = HorizontalAlignment.Right, Margin = new(0, 16, 0, 0) };
            ok.Click += (_, _) => { result = ButtonResult.Ok; window.Close(); };
            var root = new DockPanel { Margin = new(16) };
            DockPanel.SetDock(ok, Dock.Bottom);
            root.Children.Add(ok);
            root.Children.Add(new SelectableTextBlock { Text = text, TextWrapping = TextWrapping.Wrap });
            window.Content = root;
            await window.ShowDialog(owner);
            return result;
        }
    }
}
