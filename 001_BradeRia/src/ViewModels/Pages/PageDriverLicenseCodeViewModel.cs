using System.Collections.Generic;
using BradeRia.Models;
using BradeRia.Models.DeviceSettingDto;

namespace BradeRia.ViewModels.Pages;

public partial class PageDriverLicenseCodeViewModel : PageViewModelBase
{
    public override void LoadXmlSetting(DeviceDetails device)
    {
    }

    public override void InitSetting(IEnumerable<CommandItem> dcmds, IEnumerable<CommandItem> cs)
    {
    }
}
