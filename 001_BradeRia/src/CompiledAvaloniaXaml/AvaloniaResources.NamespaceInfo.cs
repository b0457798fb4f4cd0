using System.Collections.Generic;
using Avalonia.Markup.Xaml.XamlIl.Runtime;

namespace CompiledAvaloniaXaml
{
    partial class AvaloniaResources
    {
        /// <summary>
        /// The one namespace info provider for both dictionaries (BaseColors and CustomValue
        /// declare the same xmlns). It is what the contexts hand out as
        /// IAvaloniaXamlIlXmlNamespaceInfoProvider, for resolving a type name written in XAML.
        /// </summary>
        public class NamespaceInfo : IAvaloniaXamlIlXmlNamespaceInfoProvider
        {
            static NamespaceInfo() => Singleton = new NamespaceInfo();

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

            /// <summary>
            /// Copies the two strings into a new info object without checking them, so null or
            /// empty values pass through as given. Each call returns a new instance.
            /// </summary>
            internal static AvaloniaXamlIlXmlNamespaceInfo CreateNamespaceInfo(string clrNamespace, string clrAssemblyName)
            {
                AvaloniaXamlIlXmlNamespaceInfo info = new AvaloniaXamlIlXmlNamespaceInfo();
                info.ClrNamespace = clrNamespace;
                info.ClrAssemblyName = clrAssemblyName;
                return info;
            }
            /// <summary>
            /// Keyed by string, with a list per key, so one key can carry several namespace and
            /// assembly pairs. Filled on the first read of XmlNamespaces.
            /// </summary>
            internal IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> _xmlNamespaces;
            /// <summary>
            /// Set by the static constructor.
            /// </summary>
            public static IAvaloniaXamlIlXmlNamespaceInfoProvider Singleton;
        }
    }
}
