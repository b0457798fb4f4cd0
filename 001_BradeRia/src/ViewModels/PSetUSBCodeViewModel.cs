/*
 * A page model with no state of its own, supplying only a title slot and a back target.
 */
using BradeRia.Helpers;
using BradeRia.Helpers.Extensions;
using BradeRia.Helpers.Messages;
using BradeRia.Models;
using BradeRia.Views;
using Microsoft.Extensions.DependencyInjection;
using MsBox.Avalonia.Enums;

namespace BradeRia.ViewModels
{
    public class PSetUSBCodeViewModel : NavigateViewModelBase
    {
        public override string TitleText { get; set; }

        /// <summary>
        /// Back navigation resolves PDeviceSettingViewModel from the host on each read, and
        /// assigned values are discarded.
        /// </summary>
        public override NavigateViewModelBase NavigatePreviousView
        {
            get
            {
                return App.Host.Services.GetRequiredService<PDeviceSettingViewModel>();
            }
            set { }
        }

        public PSetUSBCodeViewModel()
        {

        }
    }
}
