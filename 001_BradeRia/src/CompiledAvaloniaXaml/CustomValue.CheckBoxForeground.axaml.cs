/*
 * Supplies the builders for the check box foreground and unchecked-stroke entries of the
 * CustomValue dictionary. All of them are routed through one shared builder, so every key gets an
 * identical but separate brush. That builder resolves "_5F9CFB" against the brush's Color
 * property, and its setter decides by the value's runtime type whether to clear, bind, assign or
 * throw.
 */
namespace CompiledAvaloniaXaml
{
    partial class AvaloniaResources {
        // The check box foreground and unchecked-stroke brushes (XamlClosure_8 to _34, the even
        // ones). Like their neighbours XamlClosure_36 to _56, each is a new SolidColorBrush whose
        // Color is the static resource "_5F9CFB"; the steps are written once, in
        // XamlClosure_Accent below.
        private class XamlClosure_8 { public static object Build(global::System.IServiceProvider p) => XamlClosure_Accent.Build(p); }   // CheckBoxForegroundUnchecked
        private class XamlClosure_10 { public static object Build(global::System.IServiceProvider p) => XamlClosure_Accent.Build(p); }  // CheckBoxCheckBackgroundStrokeUnchecked
        private class XamlClosure_12 { public static object Build(global::System.IServiceProvider p) => XamlClosure_Accent.Build(p); }  // CheckBoxForegroundUncheckedPointerOver
        private class XamlClosure_14 { public static object Build(global::System.IServiceProvider p) => XamlClosure_Accent.Build(p); }  // CheckBoxCheckBackgroundStrokeUncheckedPointerOver
        private class XamlClosure_16 { public static object Build(global::System.IServiceProvider p) => XamlClosure_Accent.Build(p); }  // CheckBoxForegroundCheckedPointerOver
        private class XamlClosure_18 { public static object Build(global::System.IServiceProvider p) => XamlClosure_Accent.Build(p); }  // CheckBoxForegroundChecked
        private class XamlClosure_20 { public static object Build(global::System.IServiceProvider p) => XamlClosure_Accent.Build(p); }  // CheckBoxForegroundUncheckedPressed
        private class XamlClosure_22 { public static object Build(global::System.IServiceProvider p) => XamlClosure_Accent.Build(p); }  // CheckBoxForegroundUncheckedDisabled
        private class XamlClosure_24 { public static object Build(global::System.IServiceProvider p) => XamlClosure_Accent.Build(p); }  // CheckBoxForegroundCheckedPressed
        private class XamlClosure_26 { public static object Build(global::System.IServiceProvider p) => XamlClosure_Accent.Build(p); }  // CheckBoxForegroundCheckedDisabled
        private class XamlClosure_28 { public static object Build(global::System.IServiceProvider p) => XamlClosure_Accent.Build(p); }  // CheckBoxForegroundIndeterminate
        private class XamlClosure_30 { public static object Build(global::System.IServiceProvider p) => XamlClosure_Accent.Build(p); }  // CheckBoxForegroundIndeterminatePointerOver
        private class XamlClosure_32 { public static object Build(global::System.IServiceProvider p) => XamlClosure_Accent.Build(p); }  // CheckBoxForegroundIndeterminatePressed
        private class XamlClosure_34 { public static object Build(global::System.IServiceProvider p) => XamlClosure_Accent.Build(p); }  // CheckBoxForegroundIndeterminateDisabled

        /// <summary>
        /// The steps of XamlClosure_36: a new brush on each call, its Color looked up once, as a
        /// static resource, through the parents of the context.
        /// </summary>
        private class XamlClosure_Accent
        {
            /// <summary>
            /// Called once for each deferred entry build, with the provider the factory hands in. A
            /// null provider is allowed: the ?. then skips the root lookup and the context keeps no
            /// root object.
            /// </summary>
            public static object Build(global::System.IServiceProvider p)
            {
                var context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(p, new object []{NamespaceInfo.Singleton}, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                // If the provider yields a root object that is not a ResourceDictionary, the cast
                // throws InvalidCastException before any brush is made.
                if (p?.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider)) is global::Avalonia.Markup.Xaml.IRootObjectProvider rootProvider)
                    context.RootObject = (global::Avalonia.Controls.ResourceDictionary)rootProvider.RootObject;
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                context.PushParent(brush);
                // The key is given through the ResourceKey initialiser rather than the constructor
                // argument the Expander builders use; both leave the extension holding the same
                // key.
                var staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension() { ResourceKey = "_5F9CFB" };
                // Naming ColorProperty as the target tells the extension which property the value
                // is for. It is cleared straight after, so the context no longer names this
                // property.
                context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                var value = staticResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                // The lookup result is applied through the setter rather than cast directly, which
                // keeps a binding or unset result usable.
                DynamicSetters_Accent.DynamicSetter_1(brush, value);
                context.PopParent();
                return brush;
            }
            // Setter methods
            class DynamicSetters_Accent
            {
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush instance, object value)
                {
                    // The checks run in order: UnsetValue clears Color, a binding is attached to
                    // it, and a boxed Color is assigned. For example, if "_5F9CFB" resolved to a
                    // SolidColorBrush, none of the first three would match and the last branch
                    // would throw InvalidCastException. A null result throws
                    // NullReferenceException instead.
                    if (value is global::Avalonia.UnsetValueType)
                        instance.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue);
                    else if (value is global::Avalonia.Data.IBinding binding)
                        instance.Bind(global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                    else if (value is global::Avalonia.Media.Color)
                        instance.Color = (global::Avalonia.Media.Color)value;
                    else if (value == null) throw new global::System.NullReferenceException();
                    else throw new global::System.InvalidCastException();
                }
            }
        }
    }
}
