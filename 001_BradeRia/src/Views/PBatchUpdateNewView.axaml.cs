using Avalonia.Controls;

namespace BradeRia.Views;

public partial class PBatchUpdateNewView : UserControl
{
    public PBatchUpdateNewView()
    {
        // Loads the AXAML markup; named controls exist only after this call.
        InitializeComponent();
    }
}
