using Avalonia.Controls;
using BradeRia.Helpers.Messages;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using MsBox.Avalonia;
using MsBox.Avalonia.Enums;
using System.Threading.Tasks;

namespace BradeRia.Views
{
    /// <summary>
    /// The main window: the page header, the current page, and the dialogs the view models ask for.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow(IMessenger messenger)
        {
            InitializeComponent();
            // Each message is answered with the dialog's task, and the sender awaits that reply.
            // The handler uses the window argument rather than capturing this. Registering the
            // same message type twice for one recipient throws, so each window registers once.
            messenger.Register<MainWindow, ShowMessageBoxMessage>(this, (window, m) => m.Reply(window.ShowMessageBox(m)));
            messenger.Register<MainWindow, ShowCheckUpdateWindowMessage>(this, (window, m) => m.Reply(window.ShowCheckUpdateWindow()));
            messenger.Register<MainWindow, ShowSetUSBCodeMessage>(this, (window, m) => m.Reply(window.ShowSetUSBCode()));
        }

        private Task<ButtonResult> ShowMessageBox(ShowMessageBoxMessage m) =>
            MessageBoxManager.GetMessageBoxStandard(m.Title, m.Message, m.ButtonDefinitions, m.Icon).ShowWindowDialogAsync(this);

        private async Task<bool> ShowCheckUpdateWindow()
        {
            // A new view is made for each request, with its view model taken from the service
            // container.
            var window = new PCheckUpdateView { DataContext = App.Host.Services.GetRequiredService<ViewModels.PCheckUpdateViewModel>() };
            await window.ShowDialog(this);
            // The reply is always true once the dialog closes. Nothing from the dialog itself is
            // passed back.
            return true;
        }

        private async Task<bool> ShowSetUSBCode()
        {
            // The view comes from the container, so whether it is new on each call depends on how
            // it is registered.
            await App.Host.Services.GetRequiredService<PSetUSBCodeView>().ShowDialog(this);
            return true;
        }
    }
}
