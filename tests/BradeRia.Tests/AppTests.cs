/*
 * Headless UI tests of the main window. ShowMainWindow resolves the window and its view model from
 * the app's host, binds them and shows the window; the other test classes here call it too. Texts
 * gathers every non-null TextBlock text in a control's logical tree. One test checks the page the
 * app starts on. The other switches the language, checks both the texts and the saved config, and
 * then sets back the language it read before the switch, so later tests see the original texts.
 */
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using BradeRia.Helpers;
using BradeRia.ViewModels;
using BradeRia.Views;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace BradeRia.Tests;

public class AppTests
{
    internal static MainWindow ShowMainWindow()
    {
        var window = App.Host.Services.GetRequiredService<MainWindow>();
        window.DataContext = App.Host.Services.GetRequiredService<MainWindowViewModel>();
        window.Show();
        return window;
    }

    internal static IEnumerable<string> Texts(Control root) =>
        root.GetLogicalDescendants().OfType<TextBlock>().Select(t => t.Text).Where(t => t != null);

    [AvaloniaFact]
    public void StartsOnTheHomePage()
    {
        var window = ShowMainWindow();
        Assert.Equal("Scanner Set", window.Title);
        Assert.IsType<PHomeView>(window.GetLogicalDescendants().OfType<PHomeView>().Single());
        Assert.Contains("在线设置", Texts(window));
    }

    [AvaloniaFact]
    public void SwitchingTheLanguageChangesTextsAndSavesIt()
    {
        var window = ShowMainWindow();
        var home = App.Host.Services.GetRequiredService<PHomeViewModel>();
        var chinese = home.LanguageType;
        try
        {
            home.LanguageType = home.LanguageTypes.Single(l => l.Name == "en");
            // RunJobs drains the UI dispatcher queue, so the bindings have refreshed before the
            // texts are read.
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            Assert.Contains("Online", string.Join("|", Texts(window)));
            Assert.Contains("<Language>en</Language>", File.ReadAllText(GlobalData.ConfigPath));
        }
        finally
        {
            home.LanguageType = chinese;
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        }
    }
}
