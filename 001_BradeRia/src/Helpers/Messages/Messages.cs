using CommunityToolkit.Mvvm.Messaging.Messages;
using MsBox.Avalonia.Enums;

namespace BradeRia.Helpers.Messages
{
    /// <summary>
    /// Asks the main window for a modal message box; the reply is the button pressed.
    /// </summary>
    public class ShowMessageBoxMessage : AsyncRequestMessage<ButtonResult>
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public ButtonEnum ButtonDefinitions { get; set; }

        public Icon Icon { get; set; }
    }

    /// <summary>
    /// Asks the main window to open the check-update window; replied once it is shown.
    /// </summary>
    public class ShowCheckUpdateWindowMessage : AsyncRequestMessage<bool>;

    /// <summary>
    /// Asks the main window to show the USB-code dialog; replied once it is shown.
    /// </summary>
    public class ShowSetUSBCodeMessage : AsyncRequestMessage<bool>;
}
