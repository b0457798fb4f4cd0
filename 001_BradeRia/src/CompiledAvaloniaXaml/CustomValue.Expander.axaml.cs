/*
 * Builds the nine Expander brush entries that PopulateCustomValues registers as deferred
 * factories, from ExpanderHeaderBorderBrush to ExpanderChevronBorderBrushDisabled, each when it is
 * first needed. Every builder makes a new SolidColorBrush and sets its Color from the static
 * resource "Border_BCD5FB". The CustomValue dictionary does not define that key itself; in
 * BaseColors it is a plain Color added by PopulateBaseColors. Each Build opens its own context for
 * the CustomValue asset, pushes the brush as parent, resolves the key against ColorProperty and
 * passes the result to a nested setter that applies it by type. The classes hold no state between
 * calls.
 */
using System;
using System.Collections.Generic;

namespace CompiledAvaloniaXaml
{
    internal partial class AvaloniaResources
    {
        /// <summary>
        /// Builds ExpanderHeaderBorderBrush. The class only groups Build with its setter; nothing
        /// is stored between calls, so every Build returns a brush that no other entry holds.
        /// </summary>
        private class XamlClosure_58
        {
            /// <summary>
            /// serviceProvider reaches here through the deferred factory made from scope in
            /// PopulateCustomValues. It may be null; the root lookup below is then skipped and the
            /// brush is still built.
            /// </summary>
            public static object Build(global::System.IServiceProvider serviceProvider)
            {
                // A fresh context for each call, with the same namespace provider and CustomValue
                // base URI as the scope in PopulateCustomValues, so a deferred build resolves
                // names against the same settings.
                global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { NamespaceInfo.Singleton }, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                global::System.Object rootObject;
                if (serviceProvider != null)
                {
                    // GetService returns null when the provider does not offer
                    // IRootObjectProvider; that case leaves RootObject unset rather than failing.
                    rootObject = serviceProvider.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    if(rootObject != null)
                    {
                        rootObject = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootObject).RootObject;
                        // The hard cast throws InvalidCastException if the root object is not a
                        // ResourceDictionary, before any brush exists.
                        context.RootObject = (global::Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                // Pushing the brush makes it the innermost parent on the context's stack, where
                // the static resource lookup starts walking outward; PopParent below undoes it
                // once the value is set.
                context.PushParent(brush);
                // The constructor argument sets the key. Border_BCD5FB is not added by
                // PopulateCustomValues, so it has to be found further out, for example in the
                // BaseColors dictionary, where it is a Color.
                global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("Border_BCD5FB");
                // Setting the target property before ProvideValue tells the extension the value is
                // meant for SolidColorBrush.ColorProperty. Clearing it right after keeps the
                // context from pointing at that property for anything that runs next.
                context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                global::System.Object value = staticResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                // The raw lookup result goes to the setter rather than being cast here, because it
                // need not be a Color. For example, with Border_BCD5FB resolving to the Color from
                // BaseColors, the setter takes its Color branch and the brush's Color becomes that
                // value.
                global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_58.DynamicSetters_59.DynamicSetter_1(brush, value);
                // Pops the brush pushed above, restoring the stack to its state after construction
                // before the brush is returned as the entry's value.
                context.PopParent();
                return brush;
            }
            /// <summary>
            /// Holds the one Color setter this builder uses; each Expander builder has its own
            /// identical copy.
            /// </summary>
            private class DynamicSetters_59
            {
                /// <summary>
                /// The branches are tested in order and each one returns, so exactly one action
                /// happens per call.
                /// </summary>
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush target, object value)
                {
                    // ProvideValue can return AvaloniaProperty.UnsetValue. Writing that at
                    // LocalValue priority clears any local Color instead of storing a marker
                    // object. The brush then falls back to the property's default or a
                    // lower-priority value.
                    if(value is global::Avalonia.UnsetValueType)
                    {
                        target.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue, global::Avalonia.Data.BindingPriority.LocalValue);
                        return;
                    }
                    // A binding result is not evaluated here; it is attached to ColorProperty, so
                    // the brush's Color follows the binding.
                    if(value is global::Avalonia.Data.IBinding binding)
                    {
                        global::Avalonia.AvaloniaObjectExtensions.Bind(target, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                        return;
                    }
                    // Color is a value type and arrives boxed. The pattern unboxes it, and the
                    // property assignment sets Color at local-value priority.
                    if(value is global::Avalonia.Media.Color color)
                    {
                        target.Color = color;
                        return;
                    }
                    // null fails every type test above, because an is pattern is false for null,
                    // so it lands here. A missing value throws NullReferenceException, while a
                    // value of any other type, such as a SolidColorBrush, throws
                    // InvalidCastException.
                    if(value == null)
                    {
                        throw new global::System.NullReferenceException();
                    }
                    else
                    {
                        throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds ExpanderHeaderBorderBrushPointerOver with the same steps and key as
        /// XamlClosure_58, so it starts out with the same Color but as a separate brush object.
        /// </summary>
        private class XamlClosure_60
        {
            public static object Build(global::System.IServiceProvider serviceProvider)
            {
                global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { NamespaceInfo.Singleton }, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                global::System.Object rootObject;
                // A null serviceProvider skips the whole root lookup. A non-null provider without
                // the service gives null from GetService and is skipped at the next check.
                if (serviceProvider != null)
                {
                    rootObject = serviceProvider.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    if(rootObject != null)
                    {
                        rootObject = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootObject).RootObject;
                        context.RootObject = (global::Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                context.PushParent(brush);
                global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("Border_BCD5FB");
                context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                // If Border_BCD5FB resolves to the BaseColors Color, this value is that Color
                // boxed as object.
                global::System.Object value = staticResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_60.DynamicSetters_61.DynamicSetter_1(brush, value);
                context.PopParent();
                return brush;
            }
            private class DynamicSetters_61
            {
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush target, object value)
                {
                    // Unset is checked first because it is neither a binding nor a Color and would
                    // otherwise end in InvalidCastException.
                    if(value is global::Avalonia.UnsetValueType)
                    {
                        target.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue, global::Avalonia.Data.BindingPriority.LocalValue);
                        return;
                    }
                    if(value is global::Avalonia.Data.IBinding binding)
                    {
                        global::Avalonia.AvaloniaObjectExtensions.Bind(target, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                        return;
                    }
                    if(value is global::Avalonia.Media.Color color)
                    {
                        target.Color = color;
                        return;
                    }
                    if(value == null)
                    {
                        throw new global::System.NullReferenceException();
                    }
                    else
                    {
                        throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds ExpanderHeaderBorderBrushPressed. Its key can be changed here without affecting
        /// the other header states, since each of them runs its own lookup.
        /// </summary>
        private class XamlClosure_62
        {
            public static object Build(global::System.IServiceProvider serviceProvider)
            {
                global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { NamespaceInfo.Singleton }, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                global::System.Object rootObject;
                if (serviceProvider != null)
                {
                    rootObject = serviceProvider.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    if(rootObject != null)
                    {
                        rootObject = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootObject).RootObject;
                        context.RootObject = (global::Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                context.PushParent(brush);
                global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("Border_BCD5FB");
                context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                // ProvideValue receives the context itself as its service provider, so the
                // parents, root object and target property set above are what the lookup sees.
                global::System.Object value = staticResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_62.DynamicSetters_63.DynamicSetter_1(brush, value);
                context.PopParent();
                return brush;
            }
            private class DynamicSetters_63
            {
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush target, object value)
                {
                    if(value is global::Avalonia.UnsetValueType)
                    {
                        target.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue, global::Avalonia.Data.BindingPriority.LocalValue);
                        return;
                    }
                    if(value is global::Avalonia.Data.IBinding binding)
                    {
                        // The disposable returned by Bind is dropped here, so nothing in this
                        // builder ever ends the binding.
                        global::Avalonia.AvaloniaObjectExtensions.Bind(target, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                        return;
                    }
                    if(value is global::Avalonia.Media.Color color)
                    {
                        target.Color = color;
                        return;
                    }
                    // For example, a lookup result of null throws NullReferenceException here,
                    // while a string reaching this point is not parsed and throws
                    // InvalidCastException.
                    if(value == null)
                    {
                        throw new global::System.NullReferenceException();
                    }
                    else
                    {
                        throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds ExpanderHeaderBorderBrushDisabled, the last of the four header states. It
        /// resolves the same key as the enabled states, so the disabled header border takes the
        /// same Color as they do.
        /// </summary>
        private class XamlClosure_64
        {
            public static object Build(global::System.IServiceProvider serviceProvider)
            {
                global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { NamespaceInfo.Singleton }, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                global::System.Object rootObject;
                // Both checks guard the cast below: the root is read only when a provider exists
                // and offers IRootObjectProvider.
                if (serviceProvider != null)
                {
                    rootObject = serviceProvider.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    if(rootObject != null)
                    {
                        rootObject = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootObject).RootObject;
                        context.RootObject = (global::Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                context.PushParent(brush);
                global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("Border_BCD5FB");
                context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                // The lookup runs inside Build, so Border_BCD5FB is resolved when this entry is
                // built, not when PopulateCustomValues registered it.
                global::System.Object value = staticResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_64.DynamicSetters_65.DynamicSetter_1(brush, value);
                context.PopParent();
                return brush;
            }
            private class DynamicSetters_65
            {
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush target, object value)
                {
                    if(value is global::Avalonia.UnsetValueType)
                    {
                        target.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue, global::Avalonia.Data.BindingPriority.LocalValue);
                        return;
                    }
                    if(value is global::Avalonia.Data.IBinding binding)
                    {
                        global::Avalonia.AvaloniaObjectExtensions.Bind(target, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                        return;
                    }
                    // A boxed Color unboxes here; any other value type, even one that could be
                    // turned into a colour, skips this branch.
                    if(value is global::Avalonia.Media.Color color)
                    {
                        target.Color = color;
                        return;
                    }
                    if(value == null)
                    {
                        throw new global::System.NullReferenceException();
                    }
                    else
                    {
                        throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds ExpanderChevronBorderBrush, the first of four chevron entries (XamlClosure_66,
        /// _68, _70 and _74), all using the same key as the header builders.
        /// </summary>
        private class XamlClosure_66
        {
            public static object Build(global::System.IServiceProvider serviceProvider)
            {
                // The context's generic argument is ResourceDictionary, which is why only a
                // ResourceDictionary root can be stored in RootObject below.
                global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { NamespaceInfo.Singleton }, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                global::System.Object rootObject;
                if (serviceProvider != null)
                {
                    rootObject = serviceProvider.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    if(rootObject != null)
                    {
                        rootObject = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootObject).RootObject;
                        context.RootObject = (global::Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                // The brush is created with no Color set, so until the setter runs it holds
                // SolidColorBrush's default Color.
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                context.PushParent(brush);
                global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("Border_BCD5FB");
                context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                global::System.Object value = staticResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                // The setter is reached through its full nested name; it is private to this class,
                // so each closure calls only its own copy.
                global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_66.DynamicSetters_67.DynamicSetter_1(brush, value);
                context.PopParent();
                return brush;
            }
            private class DynamicSetters_67
            {
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush target, object value)
                {
                    if(value is global::Avalonia.UnsetValueType)
                    {
                        target.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue, global::Avalonia.Data.BindingPriority.LocalValue);
                        return;
                    }
                    if(value is global::Avalonia.Data.IBinding binding)
                    {
                        global::Avalonia.AvaloniaObjectExtensions.Bind(target, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                        return;
                    }
                    if(value is global::Avalonia.Media.Color color)
                    {
                        target.Color = color;
                        return;
                    }
                    if(value == null)
                    {
                        throw new global::System.NullReferenceException();
                    }
                    else
                    {
                        throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds ExpanderChevronBorderBrushPointerOver. Apart from class names its code matches
        /// XamlClosure_66, so a change to the chevron look has to be made in each chevron builder.
        /// </summary>
        private class XamlClosure_68
        {
            public static object Build(global::System.IServiceProvider serviceProvider)
            {
                global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { NamespaceInfo.Singleton }, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                global::System.Object rootObject;
                if (serviceProvider != null)
                {
                    rootObject = serviceProvider.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    if(rootObject != null)
                    {
                        // Only the type of RootObject is checked, by the cast below; it is not
                        // compared with the dictionary this entry belongs to.
                        rootObject = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootObject).RootObject;
                        context.RootObject = (global::Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                context.PushParent(brush);
                global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("Border_BCD5FB");
                context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                // Any exception from ProvideValue leaves Build before PopParent, and the
                // half-built brush is dropped along with the context.
                global::System.Object value = staticResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_68.DynamicSetters_69.DynamicSetter_1(brush, value);
                context.PopParent();
                return brush;
            }
            private class DynamicSetters_69
            {
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush target, object value)
                {
                    if(value is global::Avalonia.UnsetValueType)
                    {
                        target.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue, global::Avalonia.Data.BindingPriority.LocalValue);
                        return;
                    }
                    if(value is global::Avalonia.Data.IBinding binding)
                    {
                        // The binding replaces nothing, since the brush is new and has no local
                        // Color yet.
                        global::Avalonia.AvaloniaObjectExtensions.Bind(target, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                        return;
                    }
                    if(value is global::Avalonia.Media.Color color)
                    {
                        target.Color = color;
                        return;
                    }
                    if(value == null)
                    {
                        throw new global::System.NullReferenceException();
                    }
                    else
                    {
                        throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds ExpanderChevronBorderBrushPressed. It never reads the key it is registered under,
        /// so renaming that key in PopulateCustomValues does not affect it.
        /// </summary>
        private class XamlClosure_70
        {
            public static object Build(global::System.IServiceProvider serviceProvider)
            {
                // Each call allocates a new context and parent stack, so repeated builds share no
                // parent state.
                global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { NamespaceInfo.Singleton }, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                global::System.Object rootObject;
                if (serviceProvider != null)
                {
                    rootObject = serviceProvider.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    if(rootObject != null)
                    {
                        rootObject = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootObject).RootObject;
                        context.RootObject = (global::Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                context.PushParent(brush);
                global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("Border_BCD5FB");
                context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                // For example, if Border_BCD5FB is found as the BaseColors Color, value holds that
                // Color and the brush returned below shows it.
                global::System.Object value = staticResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_70.DynamicSetters_71.DynamicSetter_1(brush, value);
                context.PopParent();
                return brush;
            }
            private class DynamicSetters_71
            {
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush target, object value)
                {
                    if(value is global::Avalonia.UnsetValueType)
                    {
                        target.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue, global::Avalonia.Data.BindingPriority.LocalValue);
                        return;
                    }
                    if(value is global::Avalonia.Data.IBinding binding)
                    {
                        global::Avalonia.AvaloniaObjectExtensions.Bind(target, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                        return;
                    }
                    if(value is global::Avalonia.Media.Color color)
                    {
                        target.Color = color;
                        return;
                    }
                    // The two exception types tell a missing value apart from a wrongly typed one;
                    // neither carries the key in its message.
                    if(value == null)
                    {
                        throw new global::System.NullReferenceException();
                    }
                    else
                    {
                        throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds ExpanderContentBorderBrush, the only content entry. PopulateCustomValues
        /// registers it between the pressed and disabled chevron entries, an order that does not
        /// matter because each entry is looked up by key.
        /// </summary>
        private class XamlClosure_72
        {
            public static object Build(global::System.IServiceProvider serviceProvider)
            {
                global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { NamespaceInfo.Singleton }, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                global::System.Object rootObject;
                if (serviceProvider != null)
                {
                    rootObject = serviceProvider.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    if(rootObject != null)
                    {
                        rootObject = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootObject).RootObject;
                        context.RootObject = (global::Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                context.PushParent(brush);
                global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("Border_BCD5FB");
                context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                // ProvideValue sees the root dictionary set above, if any, together with the brush
                // on the parent stack.
                global::System.Object value = staticResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_72.DynamicSetters_73.DynamicSetter_1(brush, value);
                context.PopParent();
                return brush;
            }
            private class DynamicSetters_73
            {
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush target, object value)
                {
                    if(value is global::Avalonia.UnsetValueType)
                    {
                        target.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue, global::Avalonia.Data.BindingPriority.LocalValue);
                        return;
                    }
                    if(value is global::Avalonia.Data.IBinding binding)
                    {
                        global::Avalonia.AvaloniaObjectExtensions.Bind(target, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                        return;
                    }
                    // This is the branch the BaseColors entry takes, since PopulateBaseColors adds
                    // Border_BCD5FB through Color.FromUInt32, which yields a Color.
                    if(value is global::Avalonia.Media.Color color)
                    {
                        target.Color = color;
                        return;
                    }
                    if(value == null)
                    {
                        throw new global::System.NullReferenceException();
                    }
                    else
                    {
                        throw new global::System.InvalidCastException();
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds ExpanderChevronBorderBrushDisabled, the last entry PopulateCustomValues adds.
        /// Like the disabled header state, it resolves the same key as the enabled states, so it
        /// starts out with the same Color.
        /// </summary>
        private class XamlClosure_74
        {
            public static object Build(global::System.IServiceProvider serviceProvider)
            {
                global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(serviceProvider, new object[] { NamespaceInfo.Singleton }, "avares://DALNERIX Scan Product Software/Assets/DALNERIXFluentTheme/CustomValue.axaml");
                global::System.Object rootObject;
                if (serviceProvider != null)
                {
                    rootObject = serviceProvider.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    if(rootObject != null)
                    {
                        rootObject = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)rootObject).RootObject;
                        context.RootObject = (global::Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                // A new brush object is made on each call, so one owner's changes to it do not
                // touch the brushes of the other eight entries.
                global::Avalonia.Media.SolidColorBrush brush = new global::Avalonia.Media.SolidColorBrush();
                context.PushParent(brush);
                global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension staticResource = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("Border_BCD5FB");
                context.ProvideTargetProperty = global::Avalonia.Media.SolidColorBrush.ColorProperty;
                global::System.Object value = staticResource.ProvideValue(context);
                context.ProvideTargetProperty = null;
                // On the failure path, a Border_BCD5FB that resolves to a LinearGradientBrush
                // matches no branch in the setter, and Build ends with InvalidCastException
                // instead of returning a brush.
                global::CompiledAvaloniaXaml.AvaloniaResources.XamlClosure_74.DynamicSetters_75.DynamicSetter_1(brush, value);
                context.PopParent();
                return brush;
            }
            private class DynamicSetters_75
            {
                public static void DynamicSetter_1(global::Avalonia.Media.SolidColorBrush target, object value)
                {
                    if(value is global::Avalonia.UnsetValueType)
                    {
                        target.SetValue(global::Avalonia.Media.SolidColorBrush.ColorProperty, global::Avalonia.AvaloniaProperty.UnsetValue, global::Avalonia.Data.BindingPriority.LocalValue);
                        return;
                    }
                    if(value is global::Avalonia.Data.IBinding binding)
                    {
                        global::Avalonia.AvaloniaObjectExtensions.Bind(target, global::Avalonia.Media.SolidColorBrush.ColorProperty, binding);
                        return;
                    }
                    if(value is global::Avalonia.Media.Color color)
                    {
                        target.Color = color;
                        return;
                    }
                    // null is checked only after the typed branches, since none of them can match
                    // it.
                    if(value == null)
                    {
                        throw new global::System.NullReferenceException();
                    }
                    else
                    {
                        throw new global::System.InvalidCastException();
                    }
                }
            }
        }
    }
}
