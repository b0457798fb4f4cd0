/*
 * Maps a view model to its view by name and creates that view by reflection.
 */
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using System;

namespace BradeRia
{
    /// <summary>
    /// Shows each view model by its view: BradeRia.ViewModels.X.YViewModel by BradeRia.Views.X.YView.
    /// </summary>
    public class ViewLocator : IDataTemplate
    {
        public Control Build(object data)
        {
            // For example, BradeRia.ViewModels.Pages.PageDriverLicenseCodeViewModel becomes
            // BradeRia.Views.Pages.PageDriverLicenseCodeView. A name with no matching type gives a
            // placeholder TextBlock.
            var name = data.GetType().FullName.Replace(".ViewModels.", ".Views.").Replace("ViewModel", "View");
            var type = Type.GetType(name);
            return type != null ? (Control)Activator.CreateInstance(type) : new TextBlock { Text = "Not Found: " + name };
        }

        public bool Match(object data) => data is ViewModels.ViewModelBase;
    }
}
