/*
 * Base types for navigable pages and device setting panels: pages expose a title and a back link,
 * and panels report command item changes through delegates their owner assigns.
 */
using BradeRia.Models;
using System;
using System.Collections.Generic;

namespace BradeRia.ViewModels
{
    public abstract class NavigateViewModelBase : ViewModelBase
    {
        public abstract string TitleText { get; set; }
        public abstract NavigateViewModelBase NavigatePreviousView { get; set; }
    }
    public abstract class PageViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Assigned by the owner; AddSwitch sends each switch change through it.
        /// </summary>
        public Action<DeviceSettingDto.CommandItem> AddOrDeleteCommandItem;
        public Action<DeviceSettingDto.CommandItem> UndoCommandItem;
        public abstract void LoadXmlSetting(DeviceDetails device);
        public abstract void InitSetting(IEnumerable<DeviceSettingDto.CommandItem> dcmds, IEnumerable<DeviceSettingDto.CommandItem> cs);

        /// <summary>
        /// A switch's change: its state as "True"/"False", described by its on or off text.
        /// </summary>
        protected void AddSwitch(ToggleSwitchBase? switchBase, DeviceSettingDto.CommandItemType type)
        {
            // Does nothing for a null switch, and nothing is sent when no handler is attached to
            // AddOrDeleteCommandItem.
            if (switchBase is null) return;
            AddOrDeleteCommandItem?.Invoke(new DeviceSettingDto.CommandItem
            {
                Name = type.ToString(), Value = $"{switchBase.Checked}",
                Description = switchBase.Checked ? switchBase.OnText : switchBase.OffText
            });
        }
    }
}
