using Avalonia.Controls;

namespace BradeRia.Views;

public partial class POnlineDeviceView : UserControl
{
    public POnlineDeviceView()
    {
        InitializeComponent();
    }
}
