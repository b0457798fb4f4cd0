// Stand-in for MessageBox.Avalonia (NuGet serves it only at 12.x, which needs Avalonia 12).
// Only what this program uses: the enums, the standard parameters, and a real modal window
// showing a title, a message and the buttons of a ButtonEnum, returning the ButtonResult clicked.
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Layout;
using Avalonia.Media;
using MsBox.Avalonia.Dto;
using MsBox.Avalonia.Enums;

namespace MsBox.Avalonia.Enums
{
    public enum ButtonEnum { Ok, YesNo, OkCancel, OkAbort, YesNoCancel, YesNoAbort }
    public enum ButtonResult { Ok, Yes, No, Abort, Cancel, None }
    public enum Icon { None, Info, Success, Warning, Error, Question }
}

namespace MsBox.Avalonia.Dto
{
    public class MessageBoxStandardParams
    {
        public string ContentTitle { get; set; } = "";
        public string ContentMessage { get; set; } = "";
        public ButtonEnum ButtonDefinitions { get; set; } = ButtonEnum.Ok;
        public Icon Icon { get; set; } = Icon.None;
        public WindowStartupLocation WindowStartupLocation { get; set; } = WindowStartupLocation.CenterOwner;
    }
}

namespace MsBox.Avalonia
{
    public interface IMsBox<T>
    {
        /// <summary>Modal over <paramref name="owner"/>; the result is the button clicked (None when closed otherwise).</summary>
        Task<T> ShowWindowDialogAsync(Window owner);
        /// <summary>Modal over the application's main window when there is one, else a plain window.</summary>
        Task<T> ShowAsync();
    }

    public static class MessageBoxManager
    {
        public static IMsBox<ButtonResult> GetMessageBoxStandard(string title, string text,
            ButtonEnum @enum = ButtonEnum.Ok, Icon icon = Icon.None,
            WindowStartupLocation windowStartupLocation = WindowStartupLocation.CenterOwner) =>
            GetMessageBoxStandard(new MessageBoxStandardParams
            {
                ContentTitle = title, ContentMessage = text, ButtonDefinitions = @enum,
                Icon = icon, WindowStartupLocation = windowStartupLocation
            });

        public static IMsBox<ButtonResult> GetMessageBoxStandard(MessageBoxStandardParams p) => new StandardBox(p);
    }

    internal sealed class StandardBox(MessageBoxStandardParams p) : IMsBox<ButtonResult>
    {
        public async Task<ButtonResult> ShowWindowDialogAsync(Window owner)
        {
            var w = Build();
            await w.ShowDialog(owner);
            return Result(w);
        }

        static ButtonResult Result(Window w) => w.Tag is ButtonResult r ? r : ButtonResult.None;

        public Task<ButtonResult> ShowAsync()
        {
            if (global::Avalonia.Application.Current?.ApplicationLifetime is IClassicDesktopStyleApplicationLifetime { MainWindow: { IsVisible: true } main })
                return ShowWindowDialogAsync(main);
            var w = Build();
            var done = new TaskCompletionSource<ButtonResult>();
            w.Closed += (_, _) => done.TrySetResult(Result(w));
            w.Show();
            return done.Task;
        }

        static ButtonResult[] Buttons(ButtonEnum e) => e switch
        {
            ButtonEnum.YesNo => [ButtonResult.Yes, ButtonResult.No],
            ButtonEnum.OkCancel => [ButtonResult.Ok, ButtonResult.Cancel],
            ButtonEnum.OkAbort => [ButtonResult.Ok, ButtonResult.Abort],
            ButtonEnum.YesNoCancel => [ButtonResult.Yes, ButtonResult.No, ButtonResult.Cancel],
            ButtonEnum.YesNoAbort => [ButtonResult.Yes, ButtonResult.No, ButtonResult.Abort],
            _ => [ButtonResult.Ok],
        };

        static string Glyph(Icon i) => i switch
        {
            Icon.Info => "ℹ", Icon.Success => "✔", Icon.Warning => "⚠", Icon.Error => "✖", Icon.Question => "?", _ => ""
        };

        Window Build()
        {
            var w = new Window
            {
                Title = p.ContentTitle, SizeToContent = SizeToContent.WidthAndHeight, CanResize = false,
                MinWidth = 280, MaxWidth = 600, ShowInTaskbar = false, WindowStartupLocation = p.WindowStartupLocation,
            };
            var buttons = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, HorizontalAlignment = HorizontalAlignment.Right };
            var results = Buttons(p.ButtonDefinitions);
            foreach (var r in results)
            {
                var b = new Button
                {
                    Content = r.ToString(), MinWidth = 80, HorizontalContentAlignment = HorizontalAlignment.Center,
                    IsDefault = r == results[0], IsCancel = results.Length > 1 && r == results[^1] && r != ButtonResult.Yes,
                };
                b.Click += (_, _) => { w.Tag = r; w.Close(); };
                buttons.Children.Add(b);
            }
            var body = new DockPanel();
            var glyph = Glyph(p.Icon);
            if (glyph != "")
            {
                var g = new TextBlock { Text = glyph, FontSize = 28, Margin = new(0, 0, 12, 0), VerticalAlignment = VerticalAlignment.Top };
                DockPanel.SetDock(g, Dock.Left);
                body.Children.Add(g);
            }
            body.Children.Add(new SelectableTextBlock { Text = p.ContentMessage, TextWrapping = TextWrapping.Wrap, VerticalAlignment = VerticalAlignment.Center });
            var root = new DockPanel { Margin = new(16) };
            DockPanel.SetDock(buttons, Dock.Bottom);
            buttons.Margin = new(0, 16, 0, 0);
            root.Children.Add(buttons);
            root.Children.Add(body);
            w.Content = root;
            return w;
        }
    }
}
