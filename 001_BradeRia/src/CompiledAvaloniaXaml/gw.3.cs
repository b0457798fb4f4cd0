using System.Collections.Generic;
using Avalonia.Markup.Xaml.XamlIl.Runtime;

namespace CompiledAvaloniaXaml
{
    partial class gw
    {
        /// <summary>
        /// The one namespace info provider for both dictionaries (BaseColors and CustomValue
        /// declare the same xmlns). It is what the contexts hand out as
        /// IAvaloniaXamlIlXmlNamespaceInfoProvider, for resolving a type name written in XAML.
        /// </summary>
        public partial class hb
        {
            static hb() => Singleton = new hb();

            /// <summary>
            /// The default xmlns, mapped to the CLR namespaces the dictionaries' types come from.
            /// </summary>
            public IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces =>
                _xmlNamespaces ??= new Dictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>>
                {
                    [""] = new[]
                    {
                        CreateNamespaceInfo("Avalonia.Controls", "Avalonia.Base"),
                        CreateNamespaceInfo("Avalonia.Media", "Avalonia.Base"),
                        CreateNamespaceInfo("Avalonia.Markup.Xaml.MarkupExtensions", "Avalonia.Markup.Xaml"),
                    },
                };
        }
    }
}
