using Avalonia.Data;
using Avalonia.Markup.Xaml;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace BradeRia.Helpers.Localizer
{
    /// <summary>
    /// {Localize ID}: the text of that ID in the current language, following each switch.
    /// </summary>
    public class LocalizeExtension(string key) : MarkupExtension
    {
        public string Key { get; set; } = key;

        public override object ProvideValue(IServiceProvider serviceProvider) =>
            new Binding($"[{Key}]") { Source = App.Host.Services.GetRequiredService<Localizer>(), Mode = BindingMode.OneWay };
    }
}
